/*
 * Gathers the shared lookups the training module needs outside its own entities: configuration
 * flags and the application path, email templates, employees and their security users, positions,
 * languages and course levels, plus adding notifications. It is disposable like the other
 * repositories.
 */
using SharedKernel.Global.Dto;
using DAL.Training.Entities;
using SharedKernel.Global.Entities;
namespace DAL.Training.IRepositories;
public interface ICommonRepo : IDisposable
{
    bool GetIsAzureWorked();
    string GetAppPath();
    EmailTemplate GetEmailTemplate(int templateTypeCode);
    Employee GetEmployee(int employeeCode);
    Employee GetEmployeeByUser(int userCode);
    List<SecurityUser> GetUsersByEmployees(List<int> employeeCodes);
    void AddNotification(Notification entity);
    int GetMaximumCourseLevel();
    List<LanguageDto> GetLanguages();
    /// <summary>
    /// Returns IQueryable, so callers can add filters, ordering or paging before the query runs.
    /// The search DTO, location flag, user code and active code are all inputs to the filter.
    /// </summary>
    IQueryable<Employee> GetUserAccessibleEmployees(EmployeeSearchDto search, bool isLocationMandatory, int securityUserCode, int activeCode);
    /// <summary>
    /// One call yields two values: the location code as a byte result, and the user's employee code
    /// through the out parameter.
    /// </summary>
    byte GetLocationCodeByUserCode(int userCode, out int employeeCode);
    List<Position> GetPositionIsActive();
    List<Employee> GetEmployees(List<int> emplpyeeCodeLst);
}
