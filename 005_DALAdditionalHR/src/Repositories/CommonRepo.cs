/*
 * Repository for queries that pair security users with employee records in the AdditionalHR
 * context.
 */
using DAL.AdditionalHR.ApplicationContext;
using DAL.AdditionalHR.IRepositories;
using SharedKernel.Global.Dto;
using SharedKernel.Global.Entities;

namespace DAL.AdditionalHR.Repositories;

public class CommonRepo : ICommonRepo
{
    private readonly AdditionalHRContext _context;

    public CommonRepo(AdditionalHRContext context)
    {
        _context = context;
    }

    public List<EmployeeDto> GetToMailingList(List<SecurityUser> users)
    {
        // Users without an employee code are dropped, and all matching employees are loaded in a
        // single query rather than one query per user.
        var employeeCodes = users.Where(u => u.EmployeeCode != null).Select(u => u.EmployeeCode.Value).ToList();
        var employees = _context.Employees.Where(e => employeeCodes.Contains(e.EmployeeCode)).ToList();
        // Pairing happens in memory, and a user whose employee code finds no employee row is
        // skipped. The user's own email wins when it is set; for example, a user with an empty
        // Email gets the employee's EMail.
        return users.Where(u => u.EmployeeCode != null)
            .Select(u => new { User = u, Employee = employees.FirstOrDefault(e => e.EmployeeCode == u.EmployeeCode) })
            .Where(x => x.Employee != null)
            .Select(x => new EmployeeDto
            {
                EmployeeCode = x.Employee.EmployeeCode,
                Name = x.Employee.Name,
                Arabic_Name = x.Employee.Arabic_Name,
                EMail = string.IsNullOrEmpty(x.User.Email) ? x.Employee.EMail : x.User.Email,
                UserId = x.User.SecurityUserCode
            }).ToList();
    }
}
