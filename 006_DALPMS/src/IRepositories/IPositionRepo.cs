/*
 * Read-only position access plus a lookup of positions belonging to given sections.
 */
using SharedKernel.Global.Entities;

namespace DAL.PMS.IRepositories;

public interface IPositionRepo : IGenericReadRepository<Position>, IDisposable
{
    List<Position> GetPositionsBySections(List<string> sectionCodes);
}
