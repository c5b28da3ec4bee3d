/*
 * Exposes CRUD and search endpoints for competencies by passing each HTTP request straight to the
 * injected ICompetencyAppService. Every action follows one shape: the synchronous service call
 * runs inside a try block, results or HttpStatusCode.OK go back through GetOk, and any exception
 * is turned into a response by awaiting GetProblem. Before any write, the action stamps an audit
 * object on the DTO and sets LogData on the service. Actions return Task only because GetProblem
 * is awaited.
 */
using BLL.PMS._IAppServices.PerformanceSystem;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Configuration;
using Models.PMS.PerformanceSystem;
using SharedKernel.Global.Dto;
using SharedKernel.Global.Filters;
using DALTATO.ApiCoreBase;
using DALTATO.ExtensionMethods.Paging;
using DALTATO.Integration;
using System;
using System.Net;
using System.Threading.Tasks;
using DAL.PMS;

namespace API.AdditionalHR.Controllers.PMS.PerformanceSystem
{
    public class CompetencyController : DALTATOControllerBaseController
    {
        /// <summary>
        /// Shared by every action; the write actions assign its LogData before calling it, so each
        /// write depends on that assignment.
        /// </summary>
        private readonly ICompetencyAppService _appService;
        public CompetencyController(
                                  ICompetencyAppService appService,
                                  IConfiguration configuration,
                                  IIntegrationManagerForCore integrationManager) : base(configuration, integrationManager)
        {
            _appService = appService;
        }

        /// <summary>
        /// Gated by the Edit permission rather than a read permission, because this lookup feeds
        /// the edit form; GetDetails below returns the same data under Search.
        /// </summary>
        [DALTATOPermissionAction(SharedKernel.Global.EmployeeService.PerformanceSystem.Competency.Edit)]
        [HttpGet("{id}")]
        public async Task<IActionResult> Get(int id)
        {
            try
            {
                CompetencyByIdDto result = _appService.GetById(id);
                return GetOk(result);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

        [DALTATOPermissionAction(SharedKernel.Global.EmployeeService.PerformanceSystem.Competency.Edit)]
        [HttpPut]
        public async Task<IActionResult> Put(CompetencyDto value)
        {
            // The audit stamp is built outside the try, so an exception here propagates instead of
            // going through GetProblem. ModificationProperties marks the stamp as an update,
            // unlike the creation fill in Post.
            value.Audit = CreateModifyDto.CreateFactory(ActionBy, ActionDate, SharedKernel.Global.FillOptions.ModificationProperties);
            try
            {
                // LogData must be set before Edit runs, since the service reads the caller's IP,
                // user, menu code and auditing flag from this property rather than from method
                // arguments.
                _appService.LogData = LogData.CreateLogData(IPAddress, ActionBy, MenuCode, WinUserName, IsAuditingDataEnabled);
                _appService.Edit(value);
                return GetOk(HttpStatusCode.OK);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

        [DALTATOPermissionAction(SharedKernel.Global.EmployeeService.PerformanceSystem.Competency.Add)]
        [HttpPost]
        public async Task<IActionResult> Post([FromBody] CompetencyDto value)
        {
            // CreationProperties fills the creation side of the audit stamp with the same ActionBy
            // and ActionDate values that Put uses for modification.
            value.Audit = CreateModifyDto.CreateFactory(ActionBy, ActionDate, SharedKernel.Global.FillOptions.CreationProperties);
            try
            {
                _appService.LogData = LogData.CreateLogData(IPAddress, ActionBy, MenuCode, WinUserName, IsAuditingDataEnabled);
                _appService.Add(value);
                return GetOk(HttpStatusCode.OK);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

        [DALTATOPermissionAction(SharedKernel.Global.EmployeeService.PerformanceSystem.Competency.Delete)]
        [HttpDelete("{id}")]
        public async Task<IActionResult> Delete(int id)
        {
            try
            {
                _appService.LogData = LogData.CreateLogData(IPAddress, ActionBy, MenuCode, WinUserName, IsAuditingDataEnabled);
                _appService.Remove(id);
                return GetOk(HttpStatusCode.OK);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

        [DALTATOPermissionAction(SharedKernel.Global.EmployeeService.PerformanceSystem.Competency.Search)]
        [Route("GetCompetencySearch")]
        [HttpPost]
        public async Task<IActionResult> GetCompetencySearch(QuickSearchDto search)
        {
            try
            {
                // The service applies the quick-search criteria and paging, and returns the page
                // wrapped in PagingResult.
                PagingResult<CompetencyGridDto> result = _appService.GetAllSearch(search);
                return GetOk(result);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

        /// <summary>
        /// Carries no DALTATOPermissionAction attribute, unlike the other actions in this
        /// controller, and returns every competency without paging.
        /// </summary>
        [HttpGet]
        [Route("GetCompetencyList")]
        public async Task<IActionResult> GetCompetencyList()
        {
            try
            {
                var result = _appService.GetAll();
                return GetOk(result);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

        [DALTATOPermissionAction(SharedKernel.Global.EmployeeService.PerformanceSystem.Competency.Search)]
        [HttpGet("GetDetails/{id}")]
        public async Task<IActionResult> GetDetails(int id)
        {
            try
            {
                // Calls the same GetById as Get, so only the required permission differs between
                // the two routes.
                CompetencyByIdDto result = _appService.GetById(id);
                return GetOk(result);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }
    }
}
