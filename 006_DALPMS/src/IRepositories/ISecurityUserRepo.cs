/*
 * Read contract mapping security users to employees and back, singly or by code lists.
 */
using SharedKernel.Global.Entities;

namespace DAL.PMS.IRepositories;

public interface ISecurityUserRepo : IGenericReadRepository<SecurityUser>, IDisposable
{
    List<SecurityUser> GetUsersByEmployees(List<int> employeeCodes);
    List<SecurityUser> GetSecurityUserByCods(List<int> SecUserCodes);
    /// <summary>
    /// Nullable elements let a result carry no employee code for a user.
    /// </summary>
    List<int?> GetEmployeeCodsByUserCods(List<int> SecUserCodes);
    int GetSecurityUserCodeByEmployee(int employeeCode);
    int? GetEmployeeCodByUserCod(int secUserCode);
}
