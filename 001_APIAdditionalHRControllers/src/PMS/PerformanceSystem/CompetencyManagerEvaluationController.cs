/*
 * Handles manager evaluations of competencies through ICompetencyManagerEvaluationAppService.
 * Reads and writes are keyed by a competency type setting detail code or an appraisal setting
 * detail code. Read actions need the Details permission and write actions need Edit. Every write
 * stamps the DTO with creation audit data and sets LogData on the service before calling it. All
 * service calls are synchronous inside a try, with results returned via GetOk and exceptions via
 * the awaited GetProblem.
 */
using BLL.PMS._IAppServices.PerformanceSystem;
using DAL.PMS;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Configuration;
using Models.PMS.PerformanceSystem;
using SharedKernel.Global.Filters;
using DALTATO.ApiCoreBase;
using DALTATO.Integration;
using System;
using System.Net;
using System.Threading.Tasks;

namespace API.AdditionalHR.Controllers.PMS.PerformanceSystem
{
    public class CompetencyManagerEvaluationController : DALTATOControllerBaseController
    {
        /// <summary>
        /// Write actions set LogData on this instance before each mutating call, and the service
        /// reads the auditing context from it.
        /// </summary>
        private readonly ICompetencyManagerEvaluationAppService _appService;
        public CompetencyManagerEvaluationController(
            ICompetencyManagerEvaluationAppService appService,
            IConfiguration configuration,
            IIntegrationManagerForCore integrationManager)
            : base(configuration, integrationManager)
        {
            _appService = appService;
        }

        [DALTATOPermissionAction(SharedKernel.Global.EmployeeService.PerformanceSystem.CompetencyManagerEvaluation.Details)]
        [HttpGet]
        [Route("GetCompetencyManagerEvaluation")]
        public async Task<IActionResult> GetCompetencyManagerEvaluation(int competencyTypeSettingDetailCode)
        {
            try
            {
                // GetById is keyed by competencyTypeSettingDetailCode taken from the query string,
                // not by an evaluation id in the route.
                CompetencyManagerEvaluationDto result = _appService.GetById(competencyTypeSettingDetailCode);
                return GetOk(result);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }


        [DALTATOPermissionAction(SharedKernel.Global.EmployeeService.PerformanceSystem.CompetencyManagerEvaluation.Edit)]
        [HttpPost]
        [Route("SaveCompetencyManagerEvaluation")]
        public async Task<IActionResult> SaveCompetencyManagerEvaluation([FromBody] CompetencyManagerEvaluationAddDto value)
        {
            // Saving always uses CreationProperties, even when the evaluation may already exist.
            // The stamp is built outside the try, so errors here bypass GetProblem.
            value.Audit = SharedKernel.Global.Dto.CreateModifyDto.CreateFactory(ActionBy, ActionDate, SharedKernel.Global.FillOptions.CreationProperties);
            try
            {
                _appService.LogData = LogData.CreateLogData(IPAddress, ActionBy, MenuCode, WinUserName, IsAuditingDataEnabled);
                _appService.Save(value);
                return GetOk(HttpStatusCode.OK);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

        [DALTATOPermissionAction(SharedKernel.Global.EmployeeService.PerformanceSystem.CompetencyManagerEvaluation.Edit)]
        [HttpDelete]
        [Route("RemoveCompetencyManagerUser")]
        public async Task<IActionResult> RemoveCompetencyManagerUser(int id)
        {
            try
            {
                _appService.LogData = LogData.CreateLogData(IPAddress, ActionBy, MenuCode, WinUserName, IsAuditingDataEnabled);
                _appService.RemoveCompetencyManagerUser(id);
                return GetOk(HttpStatusCode.OK);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

        [DALTATOPermissionAction(SharedKernel.Global.EmployeeService.PerformanceSystem.CompetencyManagerEvaluation.Details)]
        [HttpGet]
        [Route("GetListCompetencyManagerUsers")]
        public async Task<IActionResult> GetListCompetencyManagerUsers(int competencyTypeSettingDetailCode)
        {
            try
            {
                // Lists the manager users attached to the given competency type setting detail.
                var result = _appService.GetListCompetencyManagerUsers(competencyTypeSettingDetailCode);
                return GetOk(result);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

        [DALTATOPermissionAction(SharedKernel.Global.EmployeeService.PerformanceSystem.CompetencyManagerEvaluation.Details)]
        [HttpGet]
        [Route("GetCompetencyManagerUserEmployees")]
        public async Task<IActionResult> GetCompetencyManagerUserEmployees(int competencyTypeSettingDetailCode, int? competencyManagerUserCode)
        {
            try
            {
                // When competencyManagerUserCode is omitted, it binds to null and is passed as
                // null. The service decides what null means for filtering the employees.
                var result = _appService.GetCompetencyManagerUserEmployees(competencyTypeSettingDetailCode, competencyManagerUserCode);
                return GetOk(result);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

        [DALTATOPermissionAction(SharedKernel.Global.EmployeeService.PerformanceSystem.CompetencyManagerEvaluation.Details)]
        [Route("GetAppraisalSettingManagerUserEmployees")]
        [HttpGet]
        public async Task<IActionResult> GetAppraisalSettingManagerUserEmployees(int appraisalSettingDetailCode, int? competencyManagerUserCode)
        {
            try
            {
                // Keyed by appraisalSettingDetailCode instead of a competency type setting detail
                // code. The optional manager user code is forwarded in the same way as in the
                // competency variant above.
                var result = _appService.GetAppraisalSettingManagerUserEmployees(appraisalSettingDetailCode, competencyManagerUserCode);
                return GetOk(result);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

        [DALTATOPermissionAction(SharedKernel.Global.EmployeeService.PerformanceSystem.CompetencyManagerEvaluation.Edit)]
        [Route("SaveAppraisalSettingManagerEvaluation")]
        [HttpPost]
        public async Task<IActionResult> SaveAppraisalSettingManagerEvaluation([FromBody] AppraisalSettingManagerEvaluationModel value)
        {
            // AppraisalSettingManagerEvaluationModel receives the same creation audit stamp as the
            // competency saves, also built outside the try.
            value.Audit = SharedKernel.Global.Dto.CreateModifyDto.CreateFactory(ActionBy, ActionDate, SharedKernel.Global.FillOptions.CreationProperties);
            try
            {
                _appService.LogData = LogData.CreateLogData(IPAddress, ActionBy, MenuCode, WinUserName, IsAuditingDataEnabled);
                _appService.SaveAppraisalSettingManagerEvaluation(value);
                return GetOk(HttpStatusCode.OK);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

        [DALTATOPermissionAction(SharedKernel.Global.EmployeeService.PerformanceSystem.CompetencyManagerEvaluation.Edit)]
        [Route("SaveAllCompetencyManagerEvaluation")]
        [HttpPost]
        public async Task<IActionResult> SaveAllCompetencyManagerEvaluation([FromBody] CompetencyManagerEvaluationAddDto value)
        {
            // Accepts the same CompetencyManagerEvaluationAddDto as
            // SaveCompetencyManagerEvaluation. The two endpoints differ only in calling SaveAll
            // instead of Save on the service.
            value.Audit = SharedKernel.Global.Dto.CreateModifyDto.CreateFactory(ActionBy, ActionDate, SharedKernel.Global.FillOptions.CreationProperties);
            try
            {
                _appService.LogData = LogData.CreateLogData(IPAddress, ActionBy, MenuCode, WinUserName, IsAuditingDataEnabled);
                _appService.SaveAll(value);
                return GetOk(HttpStatusCode.OK);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }
    }
}
