/*
 * Declares how employees take surveys: a paged survey list, where the employee code is nullable,
 * and adding or editing one employee's batch of question answers.
 */
using BLL.AdditionalHR.IAppSerivce;
using Models.AdditionalHR.Survey;
using SharedKernel.Global.Dto;
using DALTATO.ExtensionMethods.Paging;

namespace BLL.AdditionalHR.IAppSerivce.Survey
{
    public interface IEmployeeSurveyAppService : ILogData
    {
        PagingResult<SurveyDto> GetEmployeeSurveys(int? employeeCode, QuickSearchDto quickSearch);
        int AddSurveyEmployeeAnswer(List<EmployeeSurveyQuestionAnswerDto> model, int employeeCode);
        int EditSurveyEmployeeAnswer(List<EmployeeSurveyQuestionAnswerDto> model, int employeeCode);
    }
}
