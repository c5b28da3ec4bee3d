/*
 * Employee repository that adds Dapper-run filter queries, using the context's connection string,
 * next to simple EF queries. Both filter methods build the same SQL text through
 * GetEmployeeFilterQuery and pass LanguageId as a parameter; the per-employee variant narrows the
 * result to one code.
 */
using System.Text;
using DAL.AdditionalHR.ApplicationContext;
using DAL.AdditionalHR.IRepositories;
using DALTATO.Dapper;
using SharedKernel.Global;
using SharedKernel.Global.Dto;
using SharedKernel.Global.Entities;

namespace DAL.AdditionalHR.Repositories;

public class EmployeeRepo : GenericRepo<Employee>, IEmployeeRepo<Employee>
{
    public EmployeeRepo(AdditionalHRContext context) : base(context)
    {
    }

    public List<int> GetSurveyEmployeeFilter(string employeeFilter, Languages LanguageId)
    {
        // Returns every employee code that the filter text matches.
        return DapperDataLayer.Query<int>(_context.Database.GetConnectionString(), GetEmployeeFilterQuery(employeeFilter),
            new Dictionary<string, object> { { "LanguageId", (int)LanguageId } }).ToList();
    }

    public int? GetSurveyEmployeeFilterByEmployee(string employeeFilter, Languages LanguageId, int? employeeCode)
    {
        // This condition is appended after the filter, so the filter text must leave the WHERE
        // clause open for another AND; when nothing matches, FirstOrDefault returns null.
        var query = GetEmployeeFilterQuery(employeeFilter) + " and emp.EmployeeCode = @EmployeeCode ";
        return DapperDataLayer.Query<int?>(_context.Database.GetConnectionString(), query,
            new Dictionary<string, object> { { "LanguageId", (int)LanguageId }, { "EmployeeCode", employeeCode } }).FirstOrDefault();
    }

    private static string GetEmployeeFilterQuery(string employeeFilter)
    {
        var query = new StringBuilder();
        // Table names are the type names plus s; for example, Employee becomes Employees.
        query.AppendLine($" SELECT emp.EmployeeCode FROM {nameof(Employee)}s emp ");
        // The division, department, position and section joins are added only when the filter
        // mentions the emp alias; a null filter skips them.
        if (employeeFilter != null && employeeFilter.Contains("emp."))
        {
            query.AppendLine($" LEFT JOIN {nameof(Division)}s divisions ON emp.DivisionCode = divisions.DivisionCode ");
            query.AppendLine($" LEFT JOIN {nameof(Department)}s departments ON emp.DepartmentCode = departments.DepartmentCode ");
            query.AppendLine($" LEFT JOIN {nameof(Position)}s Positions ON emp.PositionCode = Positions.PositionCode ");
            query.AppendLine($" LEFT JOIN {nameof(Section)}s Sections ON emp.SectionCode = Sections.SectionCode ");
        }
        // 1=1 lets the filter text begin with AND; for example, the filter " and emp.DivisionCode
        // = 3" produces "where 1=1 and emp.DivisionCode = 3".
        query.AppendLine(" where 1=1 ");
        query.AppendLine(employeeFilter);
        return query.ToString();
    }

    public List<Employee> GetEmployeesFromHiringDate(DateTime fromHiringDate)
    {
        // The hiring-date bound is inclusive.
        return _context.Employees.Where(e => e.HiringDate >= fromHiringDate).ToList();
    }

    public List<EmployeeDto> GetEmployeesByEmployeeList(List<int> employeeList)
    {
        // Projects only code, names, email and mobile; codes that are not found are simply missing
        // from the result.
        return _context.Employees.Where(e => employeeList.Contains(e.EmployeeCode))
            .Select(e => new EmployeeDto { EmployeeCode = e.EmployeeCode, Name = e.Name, Arabic_Name = e.Arabic_Name, EMail = e.EMail, Mobile = e.Mobile })
            .ToList();
    }
}
