/*
 * Exposes HTTP endpoints for appraisal goal settings, the people responsible for each setting
 * detail, and sending goals to department managers by mail. Every action passes one synchronous
 * call to the injected IAppraisalGoalSettingAppService. Its result goes back through GetOk, and
 * any exception goes through the awaited GetProblem. Write actions first assign LogData, and the
 * mail actions also assign SendMailData, as properties on the shared service rather than as
 * arguments, so the assignments must come before the call that follows them. Caller identity and
 * time (ActionBy, ActionDate, IPAddress) come from the base controller.
 */
using BLL.PMS._IAppServices.PerformanceSystem;
using DAL.PMS;
using Microsoft.AspNetCore.Mvc;
using Models.PMS.PerformanceSystem;
using SharedKernel.Global;
using SharedKernel.Global.Dto;
using SharedKernel.Global.Filters;
using SharedKernel.Global.SendEmailSetting;
using DALTATO.ApiCoreBase;
using DALTATO.ExtensionMethods.Paging;
using DALTATO.Integration;
using System.Net;

namespace API.AdditionalHR.Controllers.PMS.PerformanceSystem
{
    public class AppraisalGoalSettingController : DALTATOControllerBaseController
    {
        /// <summary>
        /// Single service instance for every action; its LogData and SendMailData properties are
        /// overwritten by each write action before the service call.
        /// </summary>
        private readonly IAppraisalGoalSettingAppService _appService;

        public AppraisalGoalSettingController(IAppraisalGoalSettingAppService appService, IConfiguration configuration, IIntegrationManagerForCore integrationManager) : base(configuration, integrationManager)
        {
            _appService = appService;
        }

        [DALTATOPermissionAction([26089])]
        [HttpGet("{id}")]
        public async Task<IActionResult> Get(int id)
        {
            // The service call is synchronous; the method is async only so that GetProblem can be
            // awaited when something throws.
            try
            {
                var result = _appService.GetById(id);
                return GetOk(result);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

        [DALTATOPermissionAction([26089])]
        [HttpPut]
        public async Task<IActionResult> Put(AppraisalGoalSettingEditDto value)
        {
            // Stamps the modification fields from the current caller and time; this line sits
            // before the try, so an exception raised here is not turned into a GetProblem
            // response.
            value.Audit = CreateModifyDto.CreateFactory(ActionBy, ActionDate, FillOptions.ModificationProperties);
            try
            {
                // Assigned before Edit so the edit runs with this request's IP, user, menu code,
                // window user name and auditing flag rather than values left from an earlier call.
                this._appService.LogData = LogData.CreateLogData(IPAddress, ActionBy, MenuCode, WinUserName, IsAuditingDataEnabled);
                _appService.Edit(value);
                // Edit's outcome is not returned; the response passes HttpStatusCode.OK to GetOk.
                return GetOk(HttpStatusCode.OK);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

        [DALTATOPermissionAction([26088])]
        [HttpPost]
        public async Task<IActionResult> Post([FromBody] AppraisalGoalSettingAddDto value)
        {
            // Same shape as Put, but CreationProperties fills the creation fields of the audit DTO
            // instead of the modification fields.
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

        [DALTATOPermissionAction([26090])]
        [HttpDelete("{id}")]
        public async Task<IActionResult> Delete(int id)
        {
            try
            {
                // Remove receives only the id, so LogData is the only caller context handed to the
                // service for a delete.
                this._appService.LogData = LogData.CreateLogData(IPAddress, ActionBy, MenuCode, WinUserName, IsAuditingDataEnabled);
                _appService.Remove(id);
                return GetOk(HttpStatusCode.OK);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

        [DALTATOPermissionAction([26087])]
        [Route("GetAppraisalGoalSettingSearch")]
        [HttpPost]
        public async Task<IActionResult> GetAppraisalGoalSettingSearch(PerformanceCommonSearchDto search)
        {

            try
            {
                // Unlike the appraisal setting search, this passes the caller's ActionBy along
                // with the criteria, so the service knows who is asking.
                var result = _appService.GetAllSearch(search, ActionBy);
                return GetOk(result);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

        [DALTATOPermissionAction([26087])]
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

        [HttpGet]
        [Route("GetDepartmentsByGoalSettingDetailCode")]
        public async Task<IActionResult> GetDepartmentsByGoalSettingDetailCode(int appraisalGoalSettingDetailCode)
        {
            try
            {
                // The parameter has no route placeholder, so it binds by name from request values
                // such as the query string.
                var result = this._appService.GetDepartmentsByGoalSettingDetailCode(appraisalGoalSettingDetailCode, ActionBy);
                return GetOk(result);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

        [DALTATOPermissionAction([26091])]
        [HttpPost("SaveAppraisalGoalSettingDetailResponsible")]
        public async Task<IActionResult> SaveAppraisalGoalSettingDetailResponsible([FromBody] AppraisalGoalSettingResponsibleDto responsibleDto)
        {
            try
            {
                this._appService.LogData = LogData.CreateLogData(IPAddress, ActionBy, MenuCode, WinUserName, IsAuditingDataEnabled);
                // Caller and time go as separate arguments here instead of an Audit DTO on
                // responsibleDto.
                _appService.SaveAppraisalGoalSettingResponsible(responsibleDto, ActionBy, ActionDate);
                return GetOk(HttpStatusCode.OK);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

        [DALTATOPermissionAction([26089])]
        [Route("GetAppraisalGoalSettingDetailResponsible")]
        [HttpGet]
        public async Task<IActionResult> GetAppraisalGoalSettingDetailResponsible(int appraisalGoalSettingDetailCode)
        {
            try
            {
                var Result = _appService.GetAppraisalGoalSettingDetailResponsible(appraisalGoalSettingDetailCode);
                return GetOk(Result);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

        [DALTATOPermissionAction([26091])]
        [HttpDelete("DeleteAppraisalGoalSettingDetailResponsible")]
        public async Task<IActionResult> DeleteAppraisalGoalSettingDetailResponsible(int responsibleCode)
        {
            try
            {
                this._appService.LogData = LogData.CreateLogData(IPAddress, ActionBy, MenuCode, WinUserName, IsAuditingDataEnabled);
                // Deletes a single responsible entry by its own code and gives the service the
                // caller and time explicitly.
                _appService.DeleteAppraisalGoalSettingResponsible(responsibleCode, ActionBy, ActionDate);
                return GetOk(HttpStatusCode.OK);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

        [DALTATOPermissionAction([26091])]
        [Route("SendGoalToDepartmentManagersAndSendMail")]
        [HttpPost]
        public async Task<IActionResult> SendGoalToDepartmentManagersAndSendMail(int appraisalGoalSettingCode)
        {
            try
            {
                // Both context objects are set before sending: LogData for the recorded change,
                // and SendMailData built from IsSendMail and IsGeneralPassword, which the service
                // holds when SendToDepartmentManagersAndSendMail runs.
                this._appService.LogData = LogData.CreateLogData(IPAddress, ActionBy, MenuCode, WinUserName, IsAuditingDataEnabled);
                _appService.SendMailData = SendMailData.CreateFactory(IsSendMail, IsGeneralPassword);
                _appService.SendToDepartmentManagersAndSendMail(appraisalGoalSettingCode, ActionBy);
                return GetOk(HttpStatusCode.OK);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

        [DALTATOPermissionAction([26091])]
        [Route("SendGoalMail")]
        [HttpPost]
        public async Task<IActionResult> SendGoalMail(int appraisalGoalSettingCode)
        {
            try
            {
                this._appService.LogData = LogData.CreateLogData(IPAddress, ActionBy, MenuCode, WinUserName, IsAuditingDataEnabled);
                _appService.SendMailData = SendMailData.CreateFactory(IsSendMail, IsGeneralPassword);
                // Same preparation as SendGoalToDepartmentManagersAndSendMail, but this calls only
                // SendMail for the given goal setting code.
                _appService.SendMail(appraisalGoalSettingCode, ActionBy);
                return GetOk(HttpStatusCode.OK);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }
    }
}
