/*
 * Serves HTTP endpoints for appraisal settings. These cover create, read, update and delete of a
 * setting, paged search, detail view updates, employee filters and employee lists, responsible
 * users, mail sending, and the questions attached to setting details. Each action passes one
 * synchronous call to IAppraisalSettingAppService and returns its result with GetOk, or turns any
 * exception into the awaited GetProblem. Write actions first assign LogData to the shared service,
 * built from the caller's IP, ActionBy, MenuCode, WinUserName and IsAuditingDataEnabled. Actions
 * that can send mail also assign SendMailData. These properties must be set before the service
 * call because they are not passed as arguments. Add and edit DTOs carry an Audit object stamped
 * with ActionBy and ActionDate.
 */
using BLL.PMS._IAppServices.PerformanceSystem;
using DAL.PMS;
using Microsoft.AspNetCore.Mvc;
using Models.PMS.PerformanceSystem;
using SharedKernel.Global;
using SharedKernel.Global.Dto;
using SharedKernel.Global.Filters;
using SharedKernel.Global.SendEmailSetting;
using SharedKernel.PMS;
using DALTATO.ApiCoreBase;
using DALTATO.ExtensionMethods.Paging;
using DALTATO.Integration;
using System.Net;

namespace API.AdditionalHR.Controllers.PMS.PerformanceSystem
{
    public class AppraisalSettingController : DALTATOControllerBaseController
    {
        /// <summary>
        /// One service instance per controller; per-request context reaches it by assigning its
        /// properties, so each write action resets them before calling it.
        /// </summary>
        private readonly IAppraisalSettingAppService _appService;

        public AppraisalSettingController(IAppraisalSettingAppService appService, IConfiguration configuration, IIntegrationManagerForCore integrationManager) : base(configuration, integrationManager)
        {
            _appService = appService;
        }


        [DALTATOPermissionAction([26075])]
        [HttpGet("{id}")]
        public async Task<IActionResult> Get(int id)
        {
            try
            {
                // Returns whatever GetById yields, handed unchanged to GetOk; the method is async
                // only for the awaited GetProblem.
                var result = _appService.GetById(id);
                return GetOk(result);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

        [DALTATOPermissionAction([26075])]
        [HttpPut]
        public async Task<IActionResult> Put(AppraisalSettingEditDto value)
        {

            // ModificationProperties fills only the edit fields of the audit DTO; this runs before
            // the try, so an exception here is not handled by GetProblem.
            value.Audit = CreateModifyDto.CreateFactory(ActionBy, ActionDate, FillOptions.ModificationProperties);
            try
            {
                this._appService.LogData = LogData.CreateLogData(IPAddress, ActionBy, MenuCode, WinUserName, IsAuditingDataEnabled);
                _appService.Edit(value);
                return GetOk(HttpStatusCode.OK);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }


        [DALTATOPermissionAction([26075])]
        [HttpPost]
        public async Task<IActionResult> Post([FromBody] AppraisalSettingAddDto value)
        {
            // CreationProperties, unlike ModificationProperties in Put, selects the creation
            // fields of the audit DTO.
            value.Audit = CreateModifyDto.CreateFactory(ActionBy, ActionDate, FillOptions.CreationProperties);
            try
            {
                this._appService.LogData = LogData.CreateLogData(IPAddress, ActionBy, MenuCode, WinUserName, IsAuditingDataEnabled);
                _appService.Add(value);
                return GetOk(HttpStatusCode.OK);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

        [DALTATOPermissionAction([26077])]
        [HttpDelete("{id}")]
        public async Task<IActionResult> Delete(int id)
        {
            try
            {
                this._appService.LogData = LogData.CreateLogData(IPAddress, ActionBy, MenuCode, WinUserName, IsAuditingDataEnabled);
                // Remove gets only the id; the request's caller context reaches the service only
                // through the LogData set just above.
                _appService.Remove(id);
                return GetOk(HttpStatusCode.OK);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }


        [DALTATOPermissionAction([26074])]
        [Route("GetAppraisalSettingSearch")]
        [HttpPost]
        public async Task<IActionResult> GetAppraisalSettingSearch(PerformanceCommonSearchDto search)
        {

            try
            {
                // Typed as PagingResult<AppraisalSettingGridDto>, so the search yields a paged set
                // of grid rows; unlike the goal setting search it does not pass ActionBy.
                PagingResult<AppraisalSettingGridDto> Result = _appService.GetAllSearch(search);
                return GetOk(Result);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

        [DALTATOPermissionAction([26074])]
        [HttpGet("GetDetails/{id}")]
        public async Task<IActionResult> GetDetails(int id)
        {
            try
            {
                var result = _appService.GetDetails(id);
                return GetOk(result);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

        [DALTATOPermissionAction([26078])]
        [HttpPost("UpdateSettingDetailView")]
        public async Task<IActionResult> UpdateSettingDetailView(AppraisalSettingViewEditDto value)
        {

            // Uses the same permission id as the employee filter, employee list, responsible user
            // and mail actions below; the audit DTO gets modification fields before the try.
            value.Audit = CreateModifyDto.CreateFactory(ActionBy, ActionDate, FillOptions.ModificationProperties);
            try
            {
                this._appService.LogData = LogData.CreateLogData(IPAddress, ActionBy, MenuCode, WinUserName, IsAuditingDataEnabled);
                _appService.UpdateSettingDetailView(value);
                return GetOk(HttpStatusCode.OK);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }


        [HttpGet]
        [Route("GetAppraisalSettingList")]
        public async Task<IActionResult> GetAppraisalSettingList()
        {

            try
            {
                // Takes no parameters; the list comes entirely from the service.
                var res = _appService.GetAppraisalSettingList();
                return GetOk(res);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

        [HttpGet]
        [Route("GetAppraisalSettingSubEvaluationList")]
        public async Task<IActionResult> GetAppraisalSettingSubEvaluationList(int appraisalSettingCode)
        {
            try
            {
                // appraisalSettingCode has no route placeholder, so it binds by name from request
                // values such as the query string.
                var result = this._appService.GetAppraisalSettingSubEvaluationList(appraisalSettingCode);
                return GetOk(result);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }

        }

        [DALTATOPermissionAction([26078])]
        [HttpPost("UpdateSettingDetailEmployeeFilter")]
        public async Task<IActionResult> UpdateSettingDetailEmployeeFilter(int appraisalSettingDetailCode, string employeeFilter)
        {
            // Both parameters are simple types without [FromBody], so even on this POST they bind
            // from request values rather than a JSON body; employeeFilter goes to the service
            // exactly as received.
            try
            {
                this._appService.LogData = LogData.CreateLogData(IPAddress, ActionBy, MenuCode, WinUserName, IsAuditingDataEnabled);
                _appService.UpdateSettingDetailEmployeeFilter(appraisalSettingDetailCode, employeeFilter);
                return GetOk(HttpStatusCode.OK);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

        [DALTATOPermissionAction([26074])]
        [HttpGet("GetAppraisalSettingEmployeeFilter")]
        public async Task<IActionResult> GetAppraisalSettingEmployeeFilter(int appraisalSettingCode)
        {
            try
            {
                // Read-only lookup keyed by appraisalSettingCode; no LogData is assigned because
                // nothing is changed here.
                var result = _appService.GetAppraisalSettingEmployeeFilter(appraisalSettingCode);
                return GetOk(result);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

        [HttpGet("GetAppSettingEmployeeOutFilter")]
        public async Task<IActionResult> GetAppSettingEmployeeOutFilter(int appraisalSettingCode)
        {
            try
            {
                // Takes the same appraisalSettingCode as GetAppraisalSettingEmployeeFilter but
                // calls a separate service method for the out filter.
                var result = _appService.GetAppSettingEmployeeOutFilter(appraisalSettingCode);
                return GetOk(result);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

        [DALTATOPermissionAction([26078])]
        [HttpPost("SaveAppraisalSettingEmployee")]
        public async Task<IActionResult> SaveAppraisalSettingEmployee([FromBody] List<AppraisalSettingEmployeeDto> appraisalSettingEmployees)
        {
            try
            {
                this._appService.LogData = LogData.CreateLogData(IPAddress, ActionBy, MenuCode, WinUserName, IsAuditingDataEnabled);
                // The whole posted list goes to the service in one call; an empty list is passed
                // through as it is.
                _appService.SaveAppraisalSettingEmployee(appraisalSettingEmployees);
                return GetOk(HttpStatusCode.OK);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

        [DALTATOPermissionAction([26078])]
        [HttpPost("SaveAppraisalSettingUserResponsible")]
        public async Task<IActionResult> SaveAppraisalSettingUserResponsible(AppraisalSettingUserResponsibleDto appSettingUserResponsible)
        {
            try
            {
                // Unlike Put and Post, the audit data is built inside the try and passed as its
                // own argument instead of being set on the DTO.
                CreateModifyDto createModifyDto = CreateModifyDto.CreateFactory(ActionBy, ActionDate, FillOptions.ModificationProperties);
                this._appService.LogData = LogData.CreateLogData(IPAddress, ActionBy, MenuCode, WinUserName, IsAuditingDataEnabled);
                // Both LogData and SendMailData are set before the save, so the service holds mail
                // settings when SaveAppraisalSettingUserResponsible runs.
                this._appService.SendMailData = SendMailData.CreateFactory(IsSendMail, IsGeneralPassword);
                _appService.SaveAppraisalSettingUserResponsible(appSettingUserResponsible, createModifyDto);
                return GetOk(HttpStatusCode.OK);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

        [HttpGet("GetAppraisalSettingUserResponsible")]
        public async Task<IActionResult> GetAppraisalSettingUserResponsible(int appraisalSettingCode)
        {

            try
            {
                // Read-only lookup of the responsible users for one setting; no context properties
                // are assigned.
                var Result = _appService.GetAppraisalSettingUserResponsible(appraisalSettingCode);
                return GetOk(Result);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

        [DALTATOPermissionAction([26078])]
        [Route("SendAppraisalSettingMail")]
        [HttpPost]
        public async Task<IActionResult> SendAppraisalSettingMail(int appraisalSettingCode)
        {

            try
            {
                // SendMailData must be assigned before SendMail, which itself receives only the
                // setting code and ActionBy.
                _appService.SendMailData = SendMailData.CreateFactory(IsSendMail, IsGeneralPassword);
                _appService.SendMail(appraisalSettingCode, ActionBy);
                return GetOk(HttpStatusCode.OK);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

        [DALTATOPermissionAction([26141])]
        [Route("GetAllAppraisalSettingDetailQuestionsSearch")]
        [HttpPost]
        public async Task<IActionResult> GetAllAppraisalSettingDetailQuestionsSearch(AppraisalSettingDetailQuestionSearch search)
        {

            try
            {
                // Takes AppraisalSettingDetailQuestionSearch, a search type separate from
                // PerformanceCommonSearchDto, and returns the service result unchanged.
                var result = _appService.GetAllAppraisalSettingDetailQuestionsSearch(search);
                return GetOk(result);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

        [Route("GetQuestionTemplateForAppraisalSettingDetail")]
        [HttpGet]
        public async Task<IActionResult> GetQuestionTemplateForAppraisalSettingDetail(int? questionTypeCode, int appraisalSettingDetailCode)
        {
            try
            {
                // questionTypeCode is nullable, so a request may omit it; the null is passed to
                // the service as it is.
                var results = _appService.GetQuestionTemplateForAppraisalSettingDetail(questionTypeCode, appraisalSettingDetailCode);
                return GetOk(results);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

        [DALTATOPermissionAction([26142, 26145])]
        [HttpPost]
        [Route("SaveAppraisalSettingQuestions")]
        public async Task<IActionResult> SaveAppraisalSettingQuestions([FromBody] List<AppraisalSettingDetailQuestionAddEditDto> value)
        {
            try
            {
                this._appService.LogData = LogData.CreateLogData(IPAddress, ActionBy, MenuCode, WinUserName, IsAuditingDataEnabled);
                // The list is saved in one call, and then the posted list itself is returned
                // instead of HttpStatusCode.OK, so the client gets the DTOs in whatever state the
                // service left them.
                _appService.SaveAppraisalSettingQuestion(value);
                return GetOk(value);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

        [DALTATOPermissionAction([26144])]
        [HttpDelete]
        [Route("RemoveAppraisalSettingQuestion")]
        public async Task<IActionResult> RemoveAppraisalSettingQuestion(int appraisalSettingDetailQuestionCode)
        {
            try
            {
                this._appService.LogData = LogData.CreateLogData(IPAddress, ActionBy, MenuCode, WinUserName, IsAuditingDataEnabled);
                // Removes one question by its detail question code; LogData is the only caller
                // context the service receives.
                _appService.RemoveAppraisalSettingQuestion(appraisalSettingDetailQuestionCode);
                return GetOk(HttpStatusCode.OK);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }
    }

}
