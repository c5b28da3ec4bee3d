/*
 * Contract for curve records: queryable listing and lookup by id.
 */
using DALTATO.ArchitectureBase.IRepositories;

namespace DAL.PMS.IRepositories.Appraisal;

public interface ICurveRepo<Curve> : IDisposable, IDomainRepository<Curve>
{
    IQueryable<Curve> GetAll();
    Curve GetById(int id);
}
