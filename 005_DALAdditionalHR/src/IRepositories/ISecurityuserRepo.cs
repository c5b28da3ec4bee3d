/*
 * Security-user repository that adds a lookup of users by a list of employee codes.
 */
using SharedKernel.Global;
using SharedKernel.Global.Entities;

namespace DAL.AdditionalHR.IRepositories;

public interface ISecurityuserRepo<T> : IGenericRepo<SecurityUser>
{
    List<SecurityUser> GetUserCodeListByEmployeeCode(List<int> listEmployeeCode);
}
