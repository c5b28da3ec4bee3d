/*
 * Manages surveys and their questions over ISurveySurveyAppService-style calls on
 * ISurveyAppService: listing, searching, fetching, adding, editing and deleting surveys, listing a
 * survey's questions for an employee, and notifying users about a survey. Every action calls the
 * service synchronously and passes the result to GetOk. Exceptions go to
 * SSTException.GetException, and awaiting it is the only asynchronous work. Writes follow a fixed
 * order: stamp Audit from the current user and ActionDate, set the service's LogData, then call
 * AddSurvey, EditSurvey or Delete.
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
    public class SurveyController : DALTATOControllerBaseController
#pragma warning restore MA0048
    {
        /// <summary>
        /// Shared by all actions of the controller; LogData set on it is read by the next writing
        /// call.
        /// </summary>
        private readonly ISurveyAppService _appService;
        public SurveyController(ISurveyAppService appService, IConfiguration configuration, IIntegrationManagerForCore integrationManager) : base(configuration, integrationManager)
        {
            _appService = appService;
        }

        [HttpGet]
        [DALTATOPermissionAction([(int)AdditionalHRPermissions.Survey_GetAll])]
        public async Task<IActionResult> GetAll()
        {
            try
            {
                var Result = _appService.GetAll();
                return GetOk(Result);

            }
            catch (Exception exp)
            {
                return await SSTException.GetException(exp).ConfigureAwait(false);

            }
        }
        [HttpPost("GetAllSearch")]
        [DALTATOPermissionAction([(int)AdditionalHRPermissions.Survey_GetAll])]
        public async Task<IActionResult> GetAllSearch([FromBody] QuickSearchDto search)

        {
            try
            {
                var Result = _appService.GetAllSearch(search);
                return GetOk(Result);
            }
            catch (Exception exp)
            {
                return await SSTException.GetException(exp).ConfigureAwait(false);
            }

        }

        [HttpGet("{id}")]
        [DALTATOPermissionAction([(int)AdditionalHRPermissions.Survey_GetAll])]
        public async Task<IActionResult> GetById(int id)
        {
            try
            {
                var Result = _appService.GetById(id);
                return GetOk(Result);
            }
            catch (Exception exp)
            {
                return await SSTException.GetException(exp).ConfigureAwait(false);

            }
        }


        [HttpPost]
        [DALTATOPermissionAction([(int)AdditionalHRPermissions.Survey_Post])]
        public async Task<IActionResult> Post(SurveyDto model)
        {
            // Creation audit fields come from the base controller's ActionBy and ActionDate,
            // replacing any Audit the client sent.
            model.Audit = SharedKernel.Global.Dto.CreateModifyDto.CreateFactory(ActionBy, ActionDate, FillOptions.CreationProperties);
            try
            {
                _appService.LogData = DAL.AdditionalHR.LogData.CreateLogData(IPAddress, ActionBy, MenuCode, WinUserName, IsAuditingDataEnabled);
                // Unlike the category and type controllers, surveys use separate AddSurvey and
                // EditSurvey calls instead of one Save that takes an id.
                var result = _appService.AddSurvey(model);
                return GetOk(result);
            }
            catch (Exception exp)
            {
                return await SSTException.GetException(exp);
            }
        }

        [HttpPut("{id}")]
        [DALTATOPermissionAction([(int)AdditionalHRPermissions.Survey_Put])]
        public async Task<IActionResult> Put(SurveyDto model)
        {
            // The modification audit is stamped before the try, so it is set on the DTO even if
            // the service call later fails.
            model.Audit = SharedKernel.Global.Dto.CreateModifyDto.CreateFactory(ActionBy, ActionDate, FillOptions.ModificationProperties);
            try
            {
                _appService.LogData = DAL.AdditionalHR.LogData.CreateLogData(IPAddress, ActionBy, MenuCode, WinUserName, IsAuditingDataEnabled);
                var result = _appService.EditSurvey(model);
                return GetOk(result);
            }
            catch (Exception exp)
            {
                return await SSTException.GetException(exp);
            }
        }

        [HttpDelete("{id}")]
        [DALTATOPermissionAction([(int)AdditionalHRPermissions.Survey_Delete])]
        public async Task<IActionResult> Delete(int id)
        {
            try
            {
                // LogData must be set before Delete, since the service reads it during the call.
                _appService.LogData = DAL.AdditionalHR.LogData.CreateLogData(IPAddress, ActionBy, MenuCode, WinUserName, IsAuditingDataEnabled);
                var result = _appService.Delete(id);
                return GetOk(result);
            }
            catch (Exception exp)
            {
                return await SSTException.GetException(exp);
            }

        }


        [HttpPost("GetSurveyQuestionSearch")]
        public async Task<IActionResult> GetSurveyQuestionSearch(QuickSearchDto search, int surveyCode)

        {
            try
            {
                // surveyCode is passed along with the criteria from the body.
                var Result = _appService.GetSurveyQuestionSearch(search, surveyCode);
                return GetOk(Result);
            }
            catch (Exception exp)
            {
                return await SSTException.GetException(exp).ConfigureAwait(false);
            }

        }

        [HttpGet("GetSurveyQuestionList")]
        public async Task<IActionResult> GetSurveyQuestionList(int surveyCode, int employeeCode)
        {
            try
            {
                // Both codes come from the query string and go to the service unchanged.
                var Result = _appService.GetSurveyQuestionList(surveyCode, employeeCode);
                return GetOk(Result);
            }
            catch (Exception exp)
            {
                return await SSTException.GetException(exp).ConfigureAwait(false);
            }
        }


        [HttpPost("SendNotificationToUser")]
        public async Task<IActionResult> SendNotificationToUser([FromBody] int surveyCode)
        {
            try
            {
                // surveyCode is read from a raw JSON body, a bare number such as 5 rather than an
                // object, and the current user (ActionBy) is passed along with it.
                var Result = _appService.SendNotificationToUser(surveyCode, ActionBy);
                return GetOk(Result);
            }
            catch (Exception exp)
            {
                return await SSTException.GetException(exp).ConfigureAwait(false);
            }
        }
    }
}
