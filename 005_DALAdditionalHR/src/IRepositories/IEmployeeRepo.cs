/*
 * Employee repository contract that extends the generic CRUD over Employee. It adds survey-filter
 * lookups that return employee codes, plus queries by hiring date and by a list of codes.
 */
using SharedKernel.Global;
using SharedKernel.Global.Dto;
using SharedKernel.Global.Entities;

namespace DAL.AdditionalHR.IRepositories;

public interface IEmployeeRepo<T> : IGenericRepo<Employee>
{
    List<int> GetSurveyEmployeeFilter(string employeeFilter, Languages LanguageId);
    /// <summary>
    /// Returns a nullable single code for one employee checked against the filter.
    /// </summary>
    int? GetSurveyEmployeeFilterByEmployee(string employeeFilter, Languages LanguageId, int? employeeCode);
    List<Employee> GetEmployeesFromHiringDate(DateTime fromHiringDate);
    List<EmployeeDto> GetEmployeesByEmployeeList(List<int> employeeList);
}
