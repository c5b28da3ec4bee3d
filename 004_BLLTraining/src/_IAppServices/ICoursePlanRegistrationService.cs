/*
 * Contract for employees' registrations in course plans. Through its two base interfaces it
 * carries log data and mail-sending data. Besides basic reads and writes, it gives one employee's
 * registration in a plan, the employees a manager may register, per-plan statistics, and a paged
 * search that returns course plan grid rows.
 */
using Models.Training;
using DAL.Training.Model;
using SharedKernel.Global.Dto;
using SharedKernel.Global.Log;
using SharedKernel.Global.SendEmailSetting;
using DALTATO.ExtensionMethods.Paging;

namespace BLL.Training._IAppServices;

public interface ICoursePlanRegistrationService : ILogData, ISendMailData
{
    CoursePlanRegistrationDto GetById(int id);
    CoursePlanRegistrationDto GetCoursePlanRegistrationByEmployeeCode(int coursePlanCode, int employeeCode);
    IList<EmployeeListDto> GetCoursePlanAllowedToRegisterEmployees(int coursePlanCode, int managerUserCode);
    IList<CoursePlanRegistrationDto> GetAll();
    IList<CoursePlanRegistrationDto> GetByCoursePlan(int coursePlanCode);
    CoursePlanRegistrationStatisticsDto GetCoursePlanRegistrationStatistics(int coursePlanCode);
    PagingResult<CoursePlanGridDto> GetAllSearch(SearchCoursePlanRegistrationDto search);
    IList<CoursePlanRegistrationDto> GetList();
    int Save(CoursePlanRegistrationDto model);
    /// <summary>
    /// Changing a registration's status is a separate operation from Save.
    /// </summary>
    int ChangeCoursePlanRegistrationStatus(CoursePlanRegistrationDto model);
    int Remove(int id);
}
