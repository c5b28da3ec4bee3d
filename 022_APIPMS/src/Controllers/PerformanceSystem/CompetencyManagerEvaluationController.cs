/*
 * ASP.NET Core controller that exposes HTTP endpoints over ICompetencyManagerEvaluationAppService:
 * it reads and saves manager evaluations tied to competency type setting details and appraisal
 * setting details, and lists, filters and removes manager users. Every action wraps a single
 * service call in try/catch and returns GetOk with either the service result or HttpStatusCode.OK,
 * while any exception goes to the base class's GetProblem. Write actions first stamp the body's
 * Audit with ActionBy and ActionDate, then set LogData on the shared service before calling it;
 * reads do neither. GET actions carry permission action 26123 and every write action carries
 * 26124.
 */
#region Includes

using System;
using System.Net;
using System.Threading.Tasks;
using BLL.PMS._IAppServices.PerformanceSystem;
using API.PMS;
using DAL.PMS;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Configuration;
using Models.PMS.PerformanceSystem;
using SharedKernel.Global.Filters;
using SharedKernel.Global.Dto;

using DALTATO.ApiCoreBase;
using DALTATO.Integration;

#endregion Includes

namespace API.PMS.Controllers.PerformanceSystem
{
    public class CompetencyManagerEvaluationController : DALTATOControllerBaseController
    {
        /// <summary>
        /// Single service behind every endpoint; each write action reassigns its LogData property
        /// just before the call, so the service sees the values the current request set.
        /// </summary>
        private readonly ICompetencyManagerEvaluationAppService _appService;

        public CompetencyManagerEvaluationController(ICompetencyManagerEvaluationAppService appService, IConfiguration configuration,
            IIntegrationManagerForCore integrationManager) : base(configuration, integrationManager)
        {
            _appService = appService;
        }
        #region API-ExecutiveCompanyEmployeing

        #region API-Get

        /// <summary>
        /// Reads are gated by permission action 26123, while all writes in this controller use
        /// 26124.
        /// </summary>
        [DALTATOPermissionAction(26123)]
        [HttpGet, Route("GetCompetencyManagerEvaluation")]
        public async Task<IActionResult> GetCompetencyManagerEvaluation(int competencyTypeSettingDetailCode)
        {
            try
            {
                // The service call is synchronous; the method's only await is on GetProblem in the
                // catch block.
                var result = _appService.GetById(competencyTypeSettingDetailCode);

                return GetOk(result);
            }

            catch (Exception exception)
            {
                // Any exception from the service becomes the response built by the base class's
                // GetProblem instead of propagating out of the action.
                return await GetProblem(exception);
            }
        }

        #endregion API-Get
        [DALTATOPermissionAction(26124)]
        [HttpPost, Route("SaveCompetencyManagerEvaluation")]
        public async Task<IActionResult> SaveCompetencyManagerEvaluation([FromBody] CompetencyManagerEvaluationAddDto value)
        {
            // Creation audit is stamped before the try, so an exception here, such as from a null
            // body, is not routed through GetProblem.
            value.Audit = CreateModifyDto.CreateFactory(ActionBy,ActionDate);


            try
            {
                // Gives the service the caller's IP, user, menu code, Windows user name and
                // auditing flag; it is assigned before Save so the write is logged against this
                // request.
                _appService.LogData = LogData.CreateLogData(IPAddress, ActionBy, MenuCode, WinUserName, IsAuditingDataEnabled);

                _appService.Save(value);

                // Success returns HttpStatusCode.OK as the payload, not the saved data.
                return GetOk(HttpStatusCode.OK);
            }
            catch (Exception exception)
            {
                return await GetProblem(exception);

            }
        }

        /// <summary>
        /// A DELETE that uses the same permission 26124 as the saves; the id is read from the query
        /// string.
        /// </summary>
        [DALTATOPermissionAction(26124)]
        [HttpDelete, Route("RemoveCompetencyManagerUser")]
        public async Task<IActionResult> RemoveCompetencyManagerUser(int id)
        {
            try
            {
                _appService.LogData = LogData.CreateLogData(IPAddress, ActionBy, MenuCode, WinUserName, IsAuditingDataEnabled);

                _appService.RemoveCompetencyManagerUser(id);

                return GetOk(HttpStatusCode.OK);
            }
            catch (Exception exception)
            {
                return await GetProblem(exception);
            }
        }

        [DALTATOPermissionAction(26123)]
        [HttpGet, Route("GetListCompetencyManagerUsers")]
        public async Task<IActionResult> GetListCompetencyManagerUsers(int competencyTypeSettingDetailCode)
        {
            try
            {
                var result = _appService.GetListCompetencyManagerUsers(competencyTypeSettingDetailCode);

                return GetOk(result);
            }

            catch (Exception exception)
            {
                return await GetProblem(exception);
            }
        }

        [DALTATOPermissionAction(26123)]
        [HttpGet, Route("GetCompetencyManagerUserEmployees")]
        public async Task<IActionResult> GetCompetencyManagerUserEmployees(int competencyTypeSettingDetailCode, int? competencyManagerUserCode )
        {
            try
            {
                // competencyManagerUserCode is optional, and when the query omits it null is
                // passed to the service unchanged.
                var result = _appService.GetCompetencyManagerUserEmployees(competencyTypeSettingDetailCode, competencyManagerUserCode);

                return GetOk(result);
            }

            catch (Exception exception)
            {
                return await GetProblem(exception);
            }
        }

        [DALTATOPermissionAction(26123)]
        [HttpGet, Route("GetAppraisalSettingManagerUserEmployees")]
        public async Task<IActionResult> GetAppraisalSettingManagerUserEmployees(int appraisalSettingDetailCode, int? competencyManagerUserCode)
        {
            try
            {
                // Same shape as the competency variant, but keyed by an appraisal setting detail
                // code.
                var result = _appService.GetAppraisalSettingManagerUserEmployees(appraisalSettingDetailCode, competencyManagerUserCode);

                return GetOk(result);
            }

            catch (Exception exception)
            {
                return await GetProblem(exception);
            }
        }

        [DALTATOPermissionAction(26124)]
        [HttpPost, Route("SaveAppraisalSettingManagerEvaluation")]
        public async Task<IActionResult> SaveAppraisalSettingManagerEvaluation([FromBody] AppraisalSettingManagerEvaluationModel value)
        {
            // Body type is AppraisalSettingManagerEvaluationModel, yet the audit and logging steps
            // match the competency saves.
            value.Audit = CreateModifyDto.CreateFactory(ActionBy, ActionDate);


            try
            {
                _appService.LogData = LogData.CreateLogData(IPAddress, ActionBy, MenuCode, WinUserName, IsAuditingDataEnabled);

                _appService.SaveAppraisalSettingManagerEvaluation(value);

                return GetOk(HttpStatusCode.OK);
            }
            catch (Exception exception)
            {
                return await GetProblem(exception);

            }
        }

        [DALTATOPermissionAction(26124)]
        [HttpPost, Route("SaveAllCompetencyManagerEvaluation")]
        public async Task<IActionResult> SaveAllCompetencyManagerEvaluation([FromBody] CompetencyManagerEvaluationAddDto value)
        {
            value.Audit = CreateModifyDto.CreateFactory(ActionBy, ActionDate);


            try
            {
                _appService.LogData = LogData.CreateLogData(IPAddress, ActionBy, MenuCode, WinUserName, IsAuditingDataEnabled);

                // Takes the same DTO as SaveCompetencyManagerEvaluation; the only difference is
                // that the service's SaveAll is called instead of Save.
                _appService.SaveAll(value);

                return GetOk(HttpStatusCode.OK);
            }
            catch (Exception exception)
            {
                return await GetProblem(exception);

            }
        }
        #endregion
    }
}
