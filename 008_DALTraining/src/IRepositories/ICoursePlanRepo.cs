/*
 * Declares course plan access: lookups by course or id, two paged searches, plan numbering and
 * status changes, and finding which employees may register for a plan. It returns global employees
 * rather than training entities, so it spans both entity sets.
 */
using DALTATO.ArchitectureBase.IRepositories;
using DALTATO.ExtensionMethods.Paging;
using DAL.Training.Model;
using SharedKernel.Training;
using SharedKernel.Global.Dto;
using DAL.Training.Entities;
using SharedKernel.Global.Entities;
namespace DAL.Training.IRepositories;
public interface ICoursePlanRepo<CoursePlan> : IDisposable, IDomainRepository<CoursePlan>
{
    IEnumerable<CoursePlan> GetAll();
    IEnumerable<CoursePlan> GetByCourseCode(int? courseCode);
    PagingResult<CoursePlan> GetPagedSearch(SearchCoursePlanDto search);
    /// <summary>
    /// This overload is picked at compile time by the DTO type. It lets the registration screens
    /// search plans with their own criteria.
    /// </summary>
    PagingResult<CoursePlan> GetPagedSearch(SearchCoursePlanRegistrationDto search);
    IList<CoursePlan> GetAllSearch(SearchCoursePlanDto search);
    CoursePlan GetById(int id);
    /// <summary>
    /// Pairs with the course repository's check in the other direction. It looks for the file name
    /// among plan media rather than course media.
    /// </summary>
    bool CheckCourseMediaFileExistsInCoursePlanMedias(string fileName);
    int GetNextCoursePlanNumber();
    void ChangeCoursePlanStatus(CoursePlan entity);
    List<SharedKernel.Global.Entities.Employee> GetEmployeesCodeByPositionsAndLevelsAndSections(int coursePlanCode);
    /// <summary>
    /// Narrows allowed employees by the manager's user code as well as the plan.
    /// </summary>
    List<SharedKernel.Global.Entities.Employee> GetCoursePlanAllowedToRegisterEmployees(int coursePlanCode, int managerUserCode);
    CoursePlanEmployee GetCoursePlanForRegistrationByEmployeeCode(int coursePlanCode, int employeeCode);
    int GetCoursePlanAllowedToRegisterEmployeesCount(int employeeCode);
    /// <summary>
    /// Exposes the plans as IQueryable, so callers can compose further query steps before anything
    /// runs.
    /// </summary>
    IQueryable<CoursePlan> GetIQueryable();
}
