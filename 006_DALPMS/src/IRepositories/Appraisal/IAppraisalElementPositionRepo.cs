/*
 * Contract for appraisal element–position records: enumerate all or fetch one by integer id, plus
 * the inherited domain repository members.
 */
using DALTATO.ArchitectureBase.IRepositories;

namespace DAL.PMS.IRepositories.Appraisal;

public interface IAppraisalElementPositionRepo<AppraisalElementPosition> : IDisposable, IDomainRepository<AppraisalElementPosition>
{
    IEnumerable<AppraisalElementPosition> GetAll();
    AppraisalElementPosition GetById(int id);

}
