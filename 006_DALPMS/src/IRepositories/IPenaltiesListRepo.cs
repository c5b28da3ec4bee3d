/*
 * Read-only penalty list access plus a list-returning fetch of all entries.
 */
using DAL.PMS.Entities;

namespace DAL.PMS.IRepositories;

public interface IPenaltiesListRepo : IGenericReadRepository<PenaltiesList>, IDisposable
{
    List<PenaltiesList> GetPenalitiesList();

}
