/*
 * Repository for security users over the AdditionalHR context.
 */
using DAL.AdditionalHR.ApplicationContext;
using DAL.AdditionalHR.IRepositories;
using SharedKernel.Global.Entities;

namespace DAL.AdditionalHR.Repositories;

public class SecurityuserRepo : GenericRepo<SecurityUser>, ISecurityuserRepo<SecurityUser>
{
    public SecurityuserRepo(AdditionalHRContext context) : base(context)
    {
    }

    public List<SecurityUser> GetUserCodeListByEmployeeCode(List<int> listEmployeeCode)
    {
        // Users with no employee code are excluded; the result holds those whose employee code is
        // in the list, and is empty when none match.
        return _context.SecurityUser.Where(u => u.EmployeeCode != null && listEmployeeCode.Contains(u.EmployeeCode.Value)).ToList();
    }
}
