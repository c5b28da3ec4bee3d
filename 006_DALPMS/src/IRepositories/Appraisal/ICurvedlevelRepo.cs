/*
 * Contract for curved level records, exposing queryable listing and lookup by integer id.
 */
using DALTATO.ArchitectureBase.IRepositories;

namespace DAL.PMS.IRepositories.Appraisal;

public interface ICurvedlevelRepo<Curvedlevel> : IDisposable, IDomainRepository<Curvedlevel>
{
    IQueryable<Curvedlevel> GetAll();
    Curvedlevel GetById(int id);
}
