/*
 * Contract for appraisal levels with queryable listing and lookup by integer id.
 */
using DALTATO.ArchitectureBase.IRepositories;

namespace DAL.PMS.IRepositories.Appraisal;

public interface IAppraisallevelRepo<Appraisallevel> : IDisposable, IDomainRepository<Appraisallevel>
{
    IQueryable<Appraisallevel> GetAll();
    Appraisallevel GetById(int id);
}
