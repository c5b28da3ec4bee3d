/*
 * Declares survey administration: an unpaged read-only list and a paged quick search, lookup by
 * id, add, edit and delete, a paged question grid for one survey, a user notification, and a
 * survey's questions for one employee.
 */
using BLL.AdditionalHR.IAppSerivce;
using Models.AdditionalHR.Survey;
using SharedKernel.Global.Dto;
using DALTATO.ExtensionMethods.Paging;

namespace BLL.AdditionalHR.IAppSerivce.Survey
{
    public interface ISurveyAppService : ILogData
    {
        IReadOnlyList<SurveyDto> GetAll();
        PagingResult<SurveyDto> GetAllSearch(QuickSearchDto quickSearch);
        SurveyDto GetById(int id);
        int AddSurvey(SurveyDto model);
        int Delete(int id);
        int EditSurvey(SurveyDto model);
        PagingResult<SurveyQuestionGridDto> GetSurveyQuestionSearch(QuickSearchDto quickSearch, int surveyCode);
        int SendNotificationToUser(int surveyCode, int userCode);
        List<SurveyEmployeeQuestionCustomDto> GetSurveyQuestionList(int surveyCode, int employeeCode);
    }
}
