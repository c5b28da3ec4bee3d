/*
 * Read-only section access with lookups by location and an optional department, and by a user's
 * section codes.
 */
using SharedKernel.Global;
using SharedKernel.Global.Entities;
using System.Collections.Generic;

namespace DAL.PMS.IRepositories;

public interface ISectionRepo : IGenericReadRepository<Section>, IDisposable
{
    List<Section> GetSections(byte locationCode, string departmentCode = null);

    List<Section> GetUserSections(List<string> userSections, string departmentCode, DropDownTextKinds textKind);
}
