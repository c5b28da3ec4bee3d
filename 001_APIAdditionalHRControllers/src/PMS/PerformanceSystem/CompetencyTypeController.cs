/*
 * Serves HTTP endpoints for competency types: read one record, create, update, delete, a paged
 * search, and several lists of types and rules. Every action hands its work straight to the
 * injected ICompetencyTypeAppService. A successful result is wrapped by the base controller's
 * GetOk, and any exception is turned into the response by GetProblem. Write actions first set
 * audit data on the incoming DTO and LogData on the service, then call it, so the service holds
 * this request's user, address and menu values when the write runs.
 */
using SharedKernel.Global;
using BLL.PMS._IAppServices.PerformanceSystem;
using Microsoft.AspNetCore.Mvc;
using Models.PMS.PerformanceSystem;
using SharedKernel.Global.Dto;
using SharedKernel.Global.Filters;
using SharedKernel.PMS;
using DALTATO.ApiCoreBase;
using DALTATO.ExtensionMethods.Paging;
using DALTATO.Integration;
using System.Net;
using DAL.PMS;
using BLL.PMS._IAppServices;
using Microsoft.Extensions.Configuration;
using Models.PMS.PerformanceSystem.QuestionTemplate;

namespace API.AdditionalHR.Controllers.PMS.PerformanceSystem
{
    public class CompetencyTypeController : DALTATOControllerBaseController
    {
        /// <summary>
        /// The only collaborator; the controller holds no other state, so each action's behaviour
        /// is whatever this service does with the arguments passed.
        /// </summary>
        private readonly ICompetencyTypeAppService _appService;
        /// <summary>
        /// configuration and integrationManager are passed on unchanged to the base constructor;
        /// request values such as ActionBy, ActionDate and IPAddress are read from the base class,
        /// not set here.
        /// </summary>
        public CompetencyTypeController(ICompetencyTypeAppService appService, IConfiguration configuration, IIntegrationManagerForCore integrationManager)
            :base(configuration, integrationManager)
        {
            _appService = appService;

        }

        /// <summary>
        /// Needs the edit permission, while GetDetails further down makes the same GetById call
        /// under the plain Competency permission.
        /// </summary>
        [DALTATOPermissionAction(SharedPermission.Competency_Edit)]
        [HttpGet("{id}")]
        public async Task<IActionResult> Get(int id)
        {
            try
            {
                var data = _appService.GetById(id);
                return GetOk(data);
            }
            catch (Exception e)
            {
                return await GetProblem(e);
            }
        }


        [DALTATOPermissionAction(SharedPermission.Competency_Edit)]
        [HttpPut]
        public async Task<IActionResult> Put(CompetencyTypeDto value)
        {
            // Put passes FillOptions.ModificationProperties to the audit factory, while Post uses
            // the two-argument form, so the two actions fill the Audit object differently.
            value.Audit = CreateModifyDto.CreateFactory(ActionBy, ActionDate, FillOptions.ModificationProperties);
            try
            {
                // LogData is a property on the shared service, so it must be assigned before Edit;
                // the write then runs with this request's IP address, user, menu code and Windows
                // user name.
                _appService.LogData = LogData.CreateLogData(IPAddress, ActionBy, MenuCode, WinUserName, IsAuditingDataEnabled);
                _appService.Edit(value);
                // The body is the status code itself, HttpStatusCode.OK, not the edited record.
                return GetOk(HttpStatusCode.OK);
            }
            catch (Exception e)
            {
                return await GetProblem(e);
            }
        }

        [DALTATOPermissionAction(SharedPermission.Competency_Add)]
        [HttpPost]
        public async Task<IActionResult> Post([FromBody] CompetencyTypeDto value)
        {
            // A new record gets audit values from the current user and request time through the
            // factory's default options.
            value.Audit = CreateModifyDto.CreateFactory(ActionBy, ActionDate);
            try
            {
                _appService.LogData = LogData.CreateLogData(IPAddress, ActionBy, MenuCode, WinUserName, IsAuditingDataEnabled);
                _appService.Add(value);
                return GetOk(HttpStatusCode.OK);
            }
            catch (Exception e)
            {
                return await GetProblem(e);
            }
        }


        [DALTATOPermissionAction(SharedPermission.Competency_Delete)]
        [HttpDelete("{id}")]
        public async Task<IActionResult> Delete(int id)
        {
            try
            {
                // Delete takes only the id from the route; the log data set here is the only
                // request context the service receives.
                _appService.LogData = LogData.CreateLogData(IPAddress, ActionBy, MenuCode, WinUserName, IsAuditingDataEnabled);
                _appService.Remove(id);
                return GetOk(HttpStatusCode.OK);
            }
            catch (Exception e)
            {
                return await GetProblem(e);
            }
        }

        /// <summary>
        /// Uses POST so the search criteria arrive as a PerformanceCommonSearchDto body; the result
        /// is a PagingResult of grid rows, not full DTOs.
        /// </summary>
        [DALTATOPermissionAction(SharedPermission.Competency)]
        [Route("GetCompetencyTypeSearch")]
        [HttpPost]
        public async Task<IActionResult> GetCompetencyTypeSearch(PerformanceCommonSearchDto search)
        {
            try
            {
                PagingResult<CompetencyTypeGridDto> data = _appService.GetAllSearch(search);
                return GetOk(data);
            }
            catch (Exception e)
            {
                return await GetProblem(e);
            }
        }


        /// <summary>
        /// Returns every competency type with no filter or paging.
        /// </summary>
        [HttpGet]
        [Route("GetCompetencyTypeList")]
        public async Task<IActionResult> GetCompetencyTypeList()
        {
            try
            {
                var data = _appService.GetAll();
                return GetOk(data);
            }
            catch (Exception e)
            {
                return await GetProblem(e);
            }
        }
        

        /// <summary>
        /// Returns the competency rules from the same service, with no parameters.
        /// </summary>
        [HttpGet]
        [Route("GetCompetencyRuleList")]
        public async Task<IActionResult> GetCompetencyRuleList()
        {
            try
            {
                var data = _appService.GetCompetencyRuleList();
                return GetOk(data);
            }
            catch (Exception e)
            {
                return await GetProblem(e);
            }
        }


        /// <summary>
        /// Same service call as Get, so both routes return the same data for an id.
        /// </summary>
        [DALTATOPermissionAction(SharedPermission.Competency)]
        [HttpGet("GetDetails/{id}")]
        public async Task<IActionResult> GetDetails(int id)
        {
            try
            {
                var data = _appService.GetById(id);
                return GetOk(data);
            }
            catch (Exception e)
            {
                return await GetProblem(e);
            }
        }

        [HttpGet]
        [Route("GetCompetencyTypeWithRuleList")]
        public async Task<IActionResult> GetCompetencyTypeWithRuleList()
        {
            try
            {
                var data = _appService.GetCompetencyTypeWithRuleList();
                return GetOk(data);
            }
            catch (Exception e)
            {
                return await GetProblem(e);
            }
        }

        [HttpGet]
        [Route("GetCompetencyTypeWithRuleIndicatorsList")]
        public async Task<IActionResult> GetCompetencyTypeWithRuleIndicatorsList()
        {
            try
            {
                // The route says RuleIndicators, but it calls
                // GetCompetencyTypeWithRuleCompetencyIndicatorsList.
                var data = _appService.GetCompetencyTypeWithRuleCompetencyIndicatorsList();
                return GetOk(data);
            }
            catch (Exception e)
            {
                return await GetProblem(e);
            }
        }
    }
}
