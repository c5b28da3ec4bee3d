/*
 * Contract for appraisal elements exposing a composable IQueryable listing and lookup by integer
 * id.
 */
using DALTATO.ArchitectureBase.IRepositories;

namespace DAL.PMS.IRepositories.Appraisal;

public interface IAppraisalElementRepo<AppraisalElement> : IDisposable, IDomainRepository<AppraisalElement>
{
    IQueryable<AppraisalElement> GetAll();
    AppraisalElement GetById(int id);
}
