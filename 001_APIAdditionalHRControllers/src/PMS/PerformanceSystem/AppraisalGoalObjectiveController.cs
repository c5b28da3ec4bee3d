/*
 * Routes goal-objective requests to IAppraisalGoalObjectiveAppService: reading a record, its
 * details and KPIs, adding, editing, deleting, searching, and the mail and forwarding steps. Add,
 * edit and forward stamp Audit on the incoming DTO from ActionBy and ActionDate. Write actions
 * then set LogData on the shared service instance. Where mail may be sent, they also set
 * SendMailData, built from IsSendMail and IsGeneralPassword, before the service call. Each service
 * call runs synchronously inside try, and any exception is handed to the awaited GetProblem. Reads
 * answer with the service result, and writes answer with HttpStatusCode.OK.
 */
using BLL.PMS._IAppServices;
using BLL.PMS._IAppServices.PerformanceSystem;
using DAL.PMS;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Configuration;
using Models.PMS.PerformanceSystem;
using SharedKernel.Global;
using SharedKernel.Global.Dto;
using SharedKernel.Global.SendEmailSetting;
using DALTATO.ApiCoreBase;
using DALTATO.Integration;
using System;
using System.Collections.Generic;
using System.Net;
using System.Threading.Tasks;

namespace API.AdditionalHR.Controllers.PMS.PerformanceSystem
{
    public class AppraisalGoalObjectiveController : DALTATOControllerBaseController
    {
        #region Private Member Variables
        /// <summary>
        /// LogData and SendMailData are set as properties on this instance rather than passed as
        /// arguments, so an action must assign them before the call that needs them.
        /// </summary>
        private readonly IAppraisalGoalObjectiveAppService _appService;
        #endregion

        #region Constructor
        public AppraisalGoalObjectiveController(IAppraisalGoalObjectiveAppService appService, IConfiguration configuration,
            IIntegrationManagerForCore integrationManager)
            : base(configuration, integrationManager)
        {
            _appService = appService;
        }
        #endregion

        #region HttpMethods
        /// <summary>
        /// Get, Put and GetAppraisalGoalObjectiveKPI carry this same permission code, while
        /// GetAppraisalGoalObjectiveSearch and GetDetails share another.
        /// </summary>
        [SharedKernel.Global.Filters.DALTATOPermissionAction(26095)]
        [HttpGet("{id}")]
        public async Task<IActionResult> Get(int id)
        {
            try
            {
                AppraisalGoalObjectiveByIdDto result = _appService.GetById(id);
                return GetOk(result);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

        [SharedKernel.Global.Filters.DALTATOPermissionAction(26095)]
        [HttpPut]
        public async Task<IActionResult> Put(AppraisalGoalObjectiveEditDto value)
        {
            // Modification properties are filled here, whereas Post and SaveForwardGoalObjective
            // fill creation properties. This line runs outside the try, so a null body throws
            // before GetProblem can handle it.
            value.Audit = CreateModifyDto.CreateFactory(ActionBy, ActionDate, FillOptions.ModificationProperties);
            try
            {
                _appService.LogData = LogData.CreateLogData(IPAddress, ActionBy, MenuCode,
                    WinUserName, IsAuditingDataEnabled);
                _appService.Edit(value);
                return GetOk(HttpStatusCode.OK);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

        [SharedKernel.Global.Filters.DALTATOPermissionAction(26094)]
        [HttpPost]
        public async Task<IActionResult> Post([FromBody] AppraisalGoalObjectiveAddDto value)
        {
            // Creation properties are stamped from ActionBy and ActionDate before the service
            // receives the DTO.
            value.Audit = CreateModifyDto.CreateFactory(ActionBy, ActionDate, FillOptions.CreationProperties);
            try
            {
                _appService.LogData = LogData.CreateLogData(IPAddress, ActionBy, MenuCode,
                    WinUserName, IsAuditingDataEnabled);
                _appService.Add(value);
                return GetOk(HttpStatusCode.OK);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

        [SharedKernel.Global.Filters.DALTATOPermissionAction(26096)]
        [HttpDelete("{id}")]
        public async Task<IActionResult> Delete(int id)
        {
            try
            {
                _appService.LogData = LogData.CreateLogData(IPAddress, ActionBy, MenuCode,
                    WinUserName, IsAuditingDataEnabled);
                // ActionBy reaches the service twice: inside LogData and as an explicit argument
                // to Remove.
                _appService.Remove(id, ActionBy);
                return GetOk(HttpStatusCode.OK);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

        [SharedKernel.Global.Filters.DALTATOPermissionAction(26093)]
        [HttpPost]
        [Route("GetAppraisalGoalObjectiveSearch")]
        public async Task<IActionResult> GetAppraisalGoalObjectiveSearch(PerformanceCommonSearchDto search)
        {
            try
            {
                // The caller's ActionBy goes along with the search criteria, and the list comes
                // back from the service unchanged.
                List<AppraisalGoalObjectiveGridDto> result = _appService.GetAllSearch(search, ActionBy);
                return GetOk(result);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

        [SharedKernel.Global.Filters.DALTATOPermissionAction(26093)]
        [HttpGet("GetDetails/{id}")]
        public async Task<IActionResult> GetDetails(int id)
        {
            try
            {
                // The literal GetDetails segment in the route keeps this action apart from Get,
                // which also takes an id.
                AppraisalGoalObjectiveForDetailDto result = _appService.GetDetails(id);
                return GetOk(result);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

        [SharedKernel.Global.Filters.DALTATOPermissionAction(26097)]
        [HttpPost]
        [Route("SendGoalObjectiveMail")]
        public async Task<IActionResult> SendGoalObjectiveMail(int  appraisalGoalObjectiveCode)
        {
            try
            {
                _appService.LogData = LogData.CreateLogData(IPAddress, ActionBy, MenuCode,
                    WinUserName, IsAuditingDataEnabled);
                // LogData and SendMailData are both in place before SendMail runs with the
                // objective code and ActionBy.
                _appService.SendMailData = SendMailData.CreateFactory(IsSendMail, IsGeneralPassword);
                _appService.SendMail(appraisalGoalObjectiveCode,ActionBy);
                return GetOk(HttpStatusCode.OK);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

        [HttpGet("GetDataForAdd")]
        public async Task<IActionResult> GetDataForAdd(int appraisalGoalDetailCode, string departmentCode)
        {
            try
            {
                // Both query values go to the service unchanged, and the add-data object is
                // returned as is.
                AppraisalGoalObjectiveAddDataDto result = _appService.GetDataForAdd(appraisalGoalDetailCode, departmentCode);
                return GetOk(result);
            }
            catch (System.Exception ex)
            {
                return await GetProblem(ex);
            }
        }

        [SharedKernel.Global.Filters.DALTATOPermissionAction(26097)]
        [HttpPost("SaveAppraisalGoalObjectiveKPI")]
        public async Task<IActionResult> SaveAppraisalGoalObjectiveKPI([FromBody] List<AppraisalGoalObjectiveKPIDto> appraisalGoalObjectiveKPIs)
        {
            try
            {
                // The body is a list, so no Audit is stamped on it; ActionBy and ActionDate go to
                // the service as arguments instead.
                _appService.LogData = LogData.CreateLogData(IPAddress, ActionBy, MenuCode,
                    WinUserName, IsAuditingDataEnabled);
                _appService.SaveAppraisalGoalObjectiveKPI(appraisalGoalObjectiveKPIs,ActionBy, ActionDate);
                return GetOk(HttpStatusCode.OK);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

        [SharedKernel.Global.Filters.DALTATOPermissionAction(26095)]
        [HttpGet]
        [Route("GetAppraisalGoalObjectiveKPI")]
        public async Task<IActionResult> GetAppraisalGoalObjectiveKPI(int appraisalGoalObjectiveDetailCode)
        {
            try
            {
                // This lookup is keyed by appraisalGoalObjectiveDetailCode, not by the
                // appraisalGoalObjectiveCode that the forward and mail actions take.
                List<AppraisalGoalObjectiveKPIDto> result = _appService.GetAppraisalGoalObjectiveKPI(appraisalGoalObjectiveDetailCode);
                return GetOk(result);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }
        [SharedKernel.Global.Filters.DALTATOPermissionAction(26097)]
        [HttpPost]
        [Route("SaveForwardGoalObjective")]
        public async Task<IActionResult> SaveForwardGoalObjective(AppraisalGoalObjectiveForwardDto value)
        {
            // Creation properties are filled before the try, as in Post.
            value.Audit = CreateModifyDto.CreateFactory(ActionBy, ActionDate, FillOptions.CreationProperties);
            try
            {
                _appService.LogData = LogData.CreateLogData(IPAddress, ActionBy, MenuCode,
                    WinUserName, IsAuditingDataEnabled);
                // Both LogData and SendMailData are set before the forward is saved, and ActionBy
                // is also passed directly.
                _appService.SendMailData = SendMailData.CreateFactory(IsSendMail, IsGeneralPassword);
                _appService.SaveForwardGoalObjective(value, ActionBy);
                return GetOk(HttpStatusCode.OK);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

        [SharedKernel.Global.Filters.DALTATOPermissionAction(26097)]
        [HttpPost]
        [Route("SaveForwardStatus")]
        public async Task<IActionResult> SaveForwardStatus(int appraisalGoalObjectiveCode)
        {
            try
            {
                _appService.LogData = LogData.CreateLogData(IPAddress, ActionBy, MenuCode,
                    WinUserName, IsAuditingDataEnabled);
                // Only LogData is set before this call; SendMailData is not assigned here.
                _appService.SaveForwardStatus(appraisalGoalObjectiveCode, ActionBy);
                return GetOk(HttpStatusCode.OK);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

        [SharedKernel.Global.Filters.DALTATOPermissionAction(26097)]
        [HttpPost]
        [Route("UpdateForwardUser")]
        public async Task<IActionResult> UpdateForwardUser(int appraisalGoalObjectiveCode, int forwardToUserId)
        {
            try
            {
                _appService.LogData = LogData.CreateLogData(IPAddress, ActionBy, MenuCode,
                    WinUserName, IsAuditingDataEnabled);
                _appService.SendMailData = SendMailData.CreateFactory(IsSendMail, IsGeneralPassword);
                // Both ids and ActionBy go to the service after LogData and SendMailData are set.
                // GetForwardUserId below reads a forward user id for the same objective code.
                _appService.UpdateForwardUser(appraisalGoalObjectiveCode, forwardToUserId, ActionBy);
                return GetOk(HttpStatusCode.OK);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

        [HttpGet]
        [Route("GetForwardUserId")]
        public async Task<IActionResult> GetForwardUserId(int appraisalGoalObjectiveCode)
        {
            try
            {
                // The result is a nullable int, and a null value is passed to GetOk unchanged.
                int? result = _appService.GetForwardUserId(appraisalGoalObjectiveCode);
                return GetOk(result);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }
        #endregion
    }
}
