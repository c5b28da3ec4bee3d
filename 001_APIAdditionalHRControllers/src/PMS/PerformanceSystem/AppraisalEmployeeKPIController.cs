/*
 * Exposes HTTP endpoints for employee KPI appraisal work by forwarding each request to the
 * injected IAppraisalEmployeeKPIAppService and wrapping the outcome with the base controller's
 * GetOk or GetProblem. Each action makes its service call synchronously inside a try block, and
 * GetProblem in the catch is the only awaited call. The service instance is the one piece of
 * shared state: Post sets its LogData property before saving. Two of the reads also pass the
 * caller's ActionBy along with the lookup values.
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
using SharedKernel.Global.Filters;
using SharedKernel.Global.SendEmailSetting;
using DALTATO.ApiCoreBase;
using DALTATO.Integration;
using System;
using System.Collections.Generic;
using System.Net;
using System.Threading.Tasks;

namespace API.AdditionalHR.Controllers.PMS.PerformanceSystem
{
    public class AppraisalEmployeeKPIController : DALTATOControllerBaseController
    {
        #region Private Member Variables
        /// <summary>
        /// Every action here goes through this one service instance, so a property set on it, such
        /// as LogData, is in place for the call that follows.
        /// </summary>
        private readonly IAppraisalEmployeeKPIAppService _appService;
        #endregion

        #region Constructor
        public AppraisalEmployeeKPIController(IAppraisalEmployeeKPIAppService appService, IConfiguration configuration, IIntegrationManagerForCore integrationManager)
            : base(configuration, integrationManager)
        {
            _appService = appService;
        }
        #endregion

        #region HttpMethods
        [DALTATOPermissionAction(26105)]
        [HttpPost]
        public async Task<IActionResult> Post([FromBody] AppraisalEmployeeKPIMasterAddDto value)
        {
            // Audit is filled from ActionBy and ActionDate with creation properties before the
            // try, so a null body or a failure here is not routed through GetProblem.
            value.Audit = CreateModifyDto.CreateFactory(ActionBy, ActionDate, FillOptions.CreationProperties);
            try
            {
                // LogData is assigned before SaveAppraisalEmployeeKPI, so the caller's IP address,
                // user, menu code, Windows user name and auditing flag are already on the service
                // when the save runs.
                _appService.LogData = LogData.CreateLogData(IPAddress, ActionBy, MenuCode,
                    WinUserName, IsAuditingDataEnabled);
                _appService.SaveAppraisalEmployeeKPI(value);
                // Success answers with HttpStatusCode.OK rather than echoing the saved data back
                // to the client.
                return GetOk(HttpStatusCode.OK);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

        [DALTATOPermissionAction(26104)]
        [HttpPost]
        [Route("GetAppraisalEmployeeKPISearch")]
        public async Task<IActionResult> GetAppraisalEmployeeKPISearch(PerformanceCommonSearchDto search)
        {
            try
            {
                // The controller does no filtering of its own; the search object and ActionBy go
                // straight to the service, and its list is returned as is.
                List<AppraisalEmployeeKPIGridDto> result = _appService.GetAllSearch(search, ActionBy);
                return GetOk(result);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

        [HttpGet]
        [Route("GetAppraisalObjectiveKPI")]
        public async Task<IActionResult> GetAppraisalObjectiveKPI(string departmentCode, int appraisalSettingCode)
        {
            try
            {
                // departmentCode is passed without any check, so a null or empty value reaches the
                // service unchanged.
                List<AppraisalGoalObjectiveKPIListDto> result = _appService.GetAppraisalObjectiveKPI(departmentCode, appraisalSettingCode, ActionBy);
                return GetOk(result);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

        [HttpGet]
        [Route("GetAllSubEvaluationKpiByAppSettingCode")]
        public async Task<IActionResult> GetAllSubEvaluationKpiByAppSettingCode(int appraisalSettingCode)
        {
            try
            {
                List<AppraisalSubEvaluationListDto> result = _appService.GetAllSubEvaluationKpiByAppSettingCode(appraisalSettingCode);
                return GetOk(result);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

        [HttpGet]
        [Route("GetSubEvaluationEmployeeKpi")]
        public async Task<IActionResult> GetSubEvaluationEmployeeKpi(int appraisalSettingCode, int subEvaluationCode, int kpiElementCode, int objectiveDetailCode)
        {
            try
            {
                // All four codes are forwarded together, and the service's list is returned
                // unchanged.
                List<AppraisalEmployeeKPIDto> result = _appService.GetSubEvaluationEmployeeKpi(appraisalSettingCode, subEvaluationCode, kpiElementCode, objectiveDetailCode);
                return GetOk(result);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

        /// <summary>
        /// This permission code differs from the ones on Post and on the search action.
        /// </summary>
        [DALTATOPermissionAction(26106)]
        [HttpPost]
        [Route("GetAppraisalEmployeeKPIViewData")]
        public async Task<IActionResult> GetAppraisalEmployeeKPIViewData(int appraisalGoalObjectiveCode)
        {
            try
            {
                AppraisalEmployeeKPIViewDataDto result = _appService.GetAppraisalEmployeeKPIViewData(appraisalGoalObjectiveCode);
                return GetOk(result);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

        [HttpGet]
        [Route("GetEmployeeVerifyKPIWeight")]
        public async Task<IActionResult> GetEmployeeVerifyKPIWeight(int appraisalSettingCode)
        {
            try
            {
                // The service result is passed to GetOk without inspection.
                var result = _appService.GetEmployeeVerifyKPIWeight(appraisalSettingCode);
                return GetOk(result);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

        [HttpPost]
        [Route("SaveVerifyKPIWeight")]
        public async Task<IActionResult> SaveVerifyKPIWeight(VerifyKPIWeightMasterAddDto verifyKPIWeightMaster)
        {
            try
            {
                // HttpStatusCode.OK is returned only if the service call finishes without
                // throwing; otherwise the exception goes to GetProblem.
                _appService.SaveVerifyKPIWeight(verifyKPIWeightMaster);
                return GetOk(HttpStatusCode.OK);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

        [HttpPost]
        [Route("SubmitEmployeeKPI")]
        public async Task<IActionResult> SubmitEmployeeKPI(string departmentCode, int appraisalSettingCode)
        {
            try
            {
                // The department code and setting code are handed to the service as received, and
                // success returns only HttpStatusCode.OK.
                _appService.SubmitEmployeeKPI(departmentCode, appraisalSettingCode);
                return GetOk(HttpStatusCode.OK);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }
        #endregion
    }
}
