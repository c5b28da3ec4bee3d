/*
 * Read-only department access plus a filter over given user departments within a division, taking
 * a DropDownTextKinds choice.
 */
using SharedKernel.Global;
using SharedKernel.Global.Entities;

namespace DAL.PMS.IRepositories;
public interface IDepartmentRepo : IGenericReadRepository<Department>, IDisposable
{
    List<Department>
        GetUserDepartments(List<string> userDepartments, string divisionCode, DropDownTextKinds textKind);
}
