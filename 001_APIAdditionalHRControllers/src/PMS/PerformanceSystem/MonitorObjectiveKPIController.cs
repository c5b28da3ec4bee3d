/*
 * Serves monitoring of appraisal goal settings as a drill-down. It lists a setting's goals, then a
 * goal's departments, a department's objectives, an objective's KPIs and a KPI's employees, and
 * each query takes the codes named after the level above it. Every action, the mail send included,
 * carries the same DALTATOPermissionAction code and forwards to IMonitorObjectiveKPIAppService.
 * Each returns GetOk on success or the awaited GetProblem on any exception. The sending action
 * sets audit and mail settings on the service before it triggers the send.
 */
using BLL.PMS._IAppServices.PerformanceSystem;
using DAL.PMS;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Configuration;
using SharedKernel.Global;
using SharedKernel.Global.Filters;
using SharedKernel.Global.SendEmailSetting;
using DALTATO.ApiCoreBase;
using DALTATO.Integration;
using System;
using System.Net;
using System.Threading.Tasks;

namespace API.AdditionalHR.Controllers.PMS.PerformanceSystem
{
    public class MonitorObjectiveKPIController : DALTATOControllerBaseController
    {
        private readonly IMonitorObjectiveKPIAppService _appService;

        public MonitorObjectiveKPIController(IMonitorObjectiveKPIAppService appService, IConfiguration configuration, IIntegrationManagerForCore integrationManager) : base(configuration, integrationManager)
        {
            _appService = appService;
        }

        #region Get

        /// <summary>
        /// Every action in this controller carries this same permission code, so one grant opens
        /// all of them.
        /// </summary>
        [DALTATOPermissionAction(26112)]
        [HttpGet]
        [Route("GetAllAppraisalSettingGoals")]
        public async Task<IActionResult> GetAllAppraisalSettingGoals(int appraisalSettingCode)
        {
            try
            {
                return GetOk(_appService.GetAllAppraisalSettingGoals(appraisalSettingCode));
            }
            catch (Exception e)
            {
                return await GetProblem(e);
            }
        }

        [DALTATOPermissionAction(26112)]
        [HttpGet]
        [Route("GetGoalDepartments")]
        public async Task<IActionResult> GetGoalDepartments(int appraisalGoalSettingDetailCode)
        {
            try
            {
                return GetOk(_appService.GetGoalDepartments(appraisalGoalSettingDetailCode));
            }
            catch (Exception e)
            {
                return await GetProblem(e);
            }
        }

        [DALTATOPermissionAction(26112)]
        [HttpGet]
        [Route("GetDepartmentObjectives")]
        public async Task<IActionResult> GetDepartmentObjectives(int appraisalGoalSettingDetailCode, string departmentCode, int appraisalSettingCode)
        {
            try
            {
                return GetOk(_appService.GetDepartmentObjectives(appraisalGoalSettingDetailCode, departmentCode, appraisalSettingCode));
            }
            catch (Exception e)
            {
                return await GetProblem(e);
            }
        }

        [DALTATOPermissionAction(26112)]
        [HttpGet]
        [Route("GetObjectiveKPIs")]
        public async Task<IActionResult> GetObjectiveKPIs(int appraisalGoalObjectiveDetailCode)
        {
            try
            {
                return GetOk(_appService.GetObjectiveKPIs(appraisalGoalObjectiveDetailCode));
            }
            catch (Exception e)
            {
                return await GetProblem(e);
            }
        }

        [DALTATOPermissionAction(26112)]
        [HttpGet]
        [Route("GetKPIEmployees")]
        public async Task<IActionResult> GetKPIEmployees(int appraisalGoalObjectiveDetailCode, int kPIElementCode)
        {
            try
            {
                return GetOk(_appService.GetKPIEmployees(appraisalGoalObjectiveDetailCode, kPIElementCode));
            }
            catch (Exception e)
            {
                return await GetProblem(e);
            }
        }

        #endregion

        #region Sending
        [DALTATOPermissionAction(26112)]
        [Route("SendEmployeesMail")]
        [HttpPost]
        public async Task<IActionResult> SendEmployeesMail(int appraisalSettingCode)
        {
            try
            {
                // LogData and SendMailData are set as properties on the service instance rather
                // than passed as arguments, so both must be assigned before SendMail runs.
                _appService.LogData = LogData.CreateLogData(IPAddress, ActionBy, MenuCode, WinUserName, IsAuditingDataEnabled);
                // CreateFactory captures the base controller's IsSendMail and IsGeneralPassword
                // flags for this call.
                _appService.SendMailData = SendMailData.CreateFactory(IsSendMail, IsGeneralPassword);
                // ActionBy is passed explicitly here as well as inside LogData.
                _appService.SendMail(appraisalSettingCode, ActionBy);
                // The response carries only the OK status value, not any result of the send.
                return GetOk(HttpStatusCode.OK);
            }
            catch (Exception e)
            {
                return await GetProblem(e);
            }
        }
        #endregion

        #region Search
        [DALTATOPermissionAction(26112)]
        [HttpGet]
        [Route("GetMonitorAppraisalSettingList")]
        public async Task<IActionResult> GetMonitorAppraisalSettingList()
        {
            try
            {
                // Takes no filter and calls the service's GetAppraisalSettingList directly.
                return GetOk(_appService.GetAppraisalSettingList());
            }
            catch (Exception e)
            {
                return await GetProblem(e);
            }
        }
        #endregion
    }
}
