/*
 * Lets employees read their surveys and submit or change their answers, forwarding each request to
 * IEmployeeSurveyAppService. Both write actions stamp every answer with an audit record and set
 * the service's LogData before calling it. Exceptions from the service are converted into a
 * response by SSTException.GetException.
 */
using SharedKernel.Global;
using BLL.AdditionalHR.IAppSerivce.Survey;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Configuration;
using Models.AdditionalHR.Survey;
using SharedKernel.Global.Dto;
using SharedKernel.Global.Exceptions;
using SharedKernel.Global.Filters;
using DALTATO.ApiCoreBase;
using DALTATO.Integration;

namespace API.AdditionalHR.Controllers.Survey
{
#pragma warning disable MA0048
    public class EmployeeSurveyController : DALTATOControllerBaseController
#pragma warning restore MA0048
    {
        private readonly IEmployeeSurveyAppService _appService;
        public EmployeeSurveyController(IEmployeeSurveyAppService appService, IConfiguration configuration, IIntegrationManagerForCore integrationManagerForCore) : base(configuration, integrationManagerForCore)
        {
            _appService = appService;
        }


        [HttpPost]
        [DALTATOPermissionAction([(int)AdditionalHRPermissions.EmployeeSurvey_GetAll])]
        public async Task<IActionResult> GetEmployeeSurveys(int? employeeCode, [FromBody] QuickSearchDto search)
        {
            try
            {
                // employeeCode is optional, and a null value is passed to the service unchanged
                // together with the body's search criteria.
                var Result = _appService.GetEmployeeSurveys(employeeCode, search);
                return GetOk(Result);

            }
            catch (Exception exp)
            {
                return await SSTException.GetException(exp).ConfigureAwait(false);

            }
        }


        [HttpPost("AddSurveyEmployeeAnswer")]
        [DALTATOPermissionAction([(int)AdditionalHRPermissions.EmployeeSurvey_Post])]
        public async Task<IActionResult> Post(List<EmployeeSurveyQuestionAnswerDto> model, int employeeCode)
        {
            // Each answer gets its own audit object with the creation fields filled in. An empty
            // list skips the loop and reaches the service as it is. This stamping runs before the
            // try block.
            foreach (var employeeQuestionAnswer in model)
                employeeQuestionAnswer.Audit = SharedKernel.Global.Dto.CreateModifyDto.CreateFactory(ActionBy, ActionDate, FillOptions.CreationProperties);
            try
            {
                // Set before AddSurveyEmployeeAnswer because the service reads this audit context
                // during the save.
                _appService.LogData = DAL.AdditionalHR.LogData.CreateLogData(IPAddress, ActionBy, MenuCode, WinUserName, IsAuditingDataEnabled);
                var result = _appService.AddSurveyEmployeeAnswer(model, employeeCode);
                return GetOk(result);
            }
            catch (Exception exp)
            {
                return await SSTException.GetException(exp);
            }
        }

        [HttpPut("EditSurveyEmployeeAnswer/{employeeCode}")]
        [DALTATOPermissionAction([(int)AdditionalHRPermissions.EmployeeSurvey_Put])]
        public async Task<IActionResult> Put([FromBody] List<EmployeeSurveyQuestionAnswerDto> model, int employeeCode)
        {
            // Same stamping as Post but with modification fields, so an edit records who changed
            // the answers and when rather than who created them.
            foreach (var employeeQuestionAnswer in model)
                employeeQuestionAnswer.Audit = SharedKernel.Global.Dto.CreateModifyDto.CreateFactory(ActionBy, ActionDate, FillOptions.ModificationProperties);
            try
            {
                _appService.LogData = DAL.AdditionalHR.LogData.CreateLogData(IPAddress, ActionBy, MenuCode, WinUserName, IsAuditingDataEnabled);
                var result = _appService.EditSurveyEmployeeAnswer(model, employeeCode);
                return GetOk(result);
            }
            catch (Exception exp)
            {
                return await SSTException.GetException(exp);
            }
        }


    }

}
