/*
 * Read contract for employees: lookups by position codes within a country, optionally narrowed by
 * sections, by one id, or by a list of employee codes.
 */
using SharedKernel.Global.Entities;

namespace DAL.PMS.IRepositories;

public interface IEmployeeRepo : IGenericReadRepository<Employee>, IDisposable
{
    List<Employee> GetEmployeesByPositions(List<string> positions, string country);
    List<Employee> GetEmployeesByPositionsAndSections(List<string> positions, List<string> sectionCodes, string country);
    Employee GetEmployeeName(int employeeId);
    List<Employee> GetListEmployeeByEmployeeCodes(List<int> listEmployeeCode);
}
