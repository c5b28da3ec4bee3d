/*
 * Declares the course plan service contract. It covers lookups scoped by client code and branch,
 * paged and unpaged searches that share one search DTO, filtering and changing plan status, and
 * saving, removing and numbering plans.
 */
using DAL.Training.Model;
using Models.Training;
using SharedKernel.Global.Log;
using SharedKernel.Global.SendEmailSetting;
using SharedKernel.Training;
using DALTATO.ExtensionMethods.Paging;

namespace BLL.Training._IAppServices
{
    /// <summary>
    /// Implementers also carry the logging and mail-sending members inherited from ILogData and
    /// ISendMailData.
    /// </summary>
    public interface ICoursePlanService : ILogData, ISendMailData
    {
        CoursePlanDto GetById(int id, int clientCode, int branchId);
        IList<CoursePlanGridDto> GetAll();
        PagingResult<CoursePlanGridDto> GetPagedSearch(SearchCoursePlanDto search);
        List<CoursePlanGridDto> GetAllSearch(SearchCoursePlanDto search);
        IList<CoursePlanGridDto> GetList(int? courseCode);
        int Save(CoursePlanDto model, int id = 0);
        int Remove(int id);
        int GetNextCoursePlanNumber();
        List<CoursePlanGridDto> GetByStatus(int? courseCode, CoursePlanStatus coursePlanStatus);
        int ChangeCoursePlanStatus(CoursePlanDto model);
        int GetCoursePlanAllowedToRegisterEmployeesCount(int employeeCode);
    }
}
