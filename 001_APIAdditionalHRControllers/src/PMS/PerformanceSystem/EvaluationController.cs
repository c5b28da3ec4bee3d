/*
 * Serves HTTP endpoints for evaluation records: read one, create, update, delete, a quick search
 * and an unfiltered list. Each action passes straight through to IEvaluationAppService. Results
 * are wrapped by GetOk, and exceptions become responses through GetProblem. Writes follow a fixed
 * order: audit data is set on the DTO, then LogData is set on the service, then the write is
 * called, so the service holds this request's context when it runs.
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

namespace API.AdditionalHR.Controllers.PMS.PerformanceSystem
{
    public class EvaluationController:DALTATOControllerBaseController
    {
        /// <summary>
        /// The single service behind every action; the controller adds only permission checks,
        /// audit stamping and error wrapping.
        /// </summary>
        private readonly IEvaluationAppService _appService;
        public EvaluationController(IEvaluationAppService appService, IConfiguration configuration, IIntegrationManagerForCore integrationManager)
            :base(configuration, integrationManager)
        {
            _appService = appService;

        }

        /// <summary>
        /// Reading one record by id needs Evaluation_Edit, not the plain Evaluation permission.
        /// </summary>
        [DALTATOPermissionAction(SharedPermission.Evaluation_Edit)]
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


        [DALTATOPermissionAction(SharedPermission.Evaluation_Edit)]
        [HttpPut]
        public async Task<IActionResult> Put(EvaluationDto value)
        {
            // For updates, the audit factory is given FillOptions.ModificationProperties together
            // with the current user and request time.
            value.Audit = CreateModifyDto.CreateFactory(ActionBy, ActionDate, FillOptions.ModificationProperties);
            try
            {
                // This must run before Edit, because the service reads LogData from its own
                // property rather than from an argument.
                _appService.LogData = LogData.CreateLogData(IPAddress, ActionBy, MenuCode, WinUserName, IsAuditingDataEnabled);
                _appService.Edit(value);
                return GetOk(HttpStatusCode.OK);
            }
            catch (Exception e)
            {
                return await GetProblem(e);
            }
        }

        [DALTATOPermissionAction(SharedPermission.Evaluation_Add)]
        [HttpPost]
        public async Task<IActionResult> Post([FromBody] EvaluationDto value)
        {
            // Creation uses the two-argument factory call, so the audit filling differs from Put.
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


        [DALTATOPermissionAction(SharedPermission.Evaluation_Delete)]
        [HttpDelete("{id}")]
        public async Task<IActionResult> Delete(int id)
        {
            try
            {
                // Deletion passes only the id; the log data assigned just before is the only
                // request context the service sees.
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
        /// Searching is a POST taking a QuickSearchDto body, unlike the competency type search,
        /// which takes a PerformanceCommonSearchDto. The result is paged grid rows.
        /// </summary>
        [DALTATOPermissionAction(SharedPermission.Evaluation)]
        [Route("GetEvaluationSearch")]
        [HttpPost]
        public async Task<IActionResult> GetEvaluationSearch(QuickSearchDto search)
        {
            try
            {
                PagingResult<EvaluationGridDto> data = _appService.GetAllSearch(search);
                return GetOk(data);
            }
            catch (Exception e)
            {
                return await GetProblem(e);
            }
        }


        /// <summary>
        /// Returns every evaluation through GetAll, with no paging or filter.
        /// </summary>
        [HttpGet]
        [Route("GetEvaluationList")]
        public async Task<IActionResult> GetEvaluationList()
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
    }
}
