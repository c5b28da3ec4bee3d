/*
 * Serves evaluation tracks over HTTP by handing each request to the injected
 * IEvaluationTrackAppService. Results are wrapped with the base controller's GetOk, and any
 * exception is passed to GetProblem. Write actions first stamp the DTO's Audit with the base
 * class's ActionBy and ActionDate. They then set the service's LogData from the caller's request
 * details, and only after that call Add, Edit or Remove. Read actions go straight to the service
 * and leave LogData untouched. The service calls run synchronously; GetProblem is the only awaited
 * call, so each action is async only for the error path.
 */
using BLL.PMS._IAppServices.PerformanceSystem;
using DAL.PMS;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Configuration;
using Models.PMS.PerformanceSystem;
using SharedKernel.Global.Dto;
using SharedKernel.Global.Filters;
using DALTATO.ApiCoreBase;
using DALTATO.ExtensionMethods.Paging;
using DALTATO.Integration;
using System.Net;

namespace API.AdditionalHR.Controllers.PMS.PerformanceSystem
{
    public class EvaluationTrackController : DALTATOControllerBaseController
    {
        #region Fields: 
        /// <summary>
        /// The one service instance behind every action; each write action assigns its LogData
        /// before delegating, and read actions never do.
        /// </summary>
        private readonly IEvaluationTrackAppService _appService;
        #endregion


        #region Constructors: 
        public EvaluationTrackController(IEvaluationTrackAppService appService, IConfiguration configuration, IIntegrationManagerForCore integrationManager) : base(configuration, integrationManager)
        {
            _appService = appService;
        }
        #endregion


        #region CRUD: C -> Crete, R -> Read, U -> Update, D -> Delete
        // GET api/EvaluationTrack/5
        [DALTATOPermissionAction(PMSPermision.EvaluationTrack_Update)]
        [HttpGet("{id}")]
        public async Task<IActionResult> Get(int id)
        {
            try
            {
                // This single-record read requires the Update permission, while GetDetails below
                // returns the same GetById result under the Screen permission.
                var model = _appService.GetById(id);
                return GetOk(model);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

        // PUT api/EvaluationTrack
        [DALTATOPermissionAction(PMSPermision.EvaluationTrack_Update)]
        [HttpPut]
        public async Task<IActionResult> Put(EvaluationTrackDto value)
        {
            // Audit is built before the try, so an exception raised here, such as from a null
            // value, is not turned into a GetProblem response.
            value.Audit = CreateModifyDto.CreateFactory(ActionBy, ActionDate, SharedKernel.Global.FillOptions.ModificationProperties);
            try
            {
                // Assigned before Edit so that, while Edit runs, the service holds this request's
                // IP address, user, menu code, Windows user name and auditing flag; moving it
                // after Edit would leave whatever value the service held before.
                _appService.LogData = LogData.CreateLogData(IPAddress, ActionBy, MenuCode, WinUserName, IsAuditingDataEnabled);
                _appService.Edit(value);
                // The response body is the HttpStatusCode.OK value itself, not the edited record.
                return GetOk(HttpStatusCode.OK);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

        // POST api/EvaluationTrack
        [DALTATOPermissionAction(PMSPermision.EvaluationTrack_Create)]
        [HttpPost]
        public async Task<IActionResult> Post([FromBody] EvaluationTrackDto value)
        {
            // Create stamps carry FillOptions.CreationProperties; Put uses FillOptions.ModificationProperties, so the two must
            // not be swapped.
            value.Audit = CreateModifyDto.CreateFactory(ActionBy, ActionDate, SharedKernel.Global.FillOptions.CreationProperties);

            // As in Put, the audit stamp above sits outside this try, while LogData is refreshed
            // inside it before Add.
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

        // DELETE api/EvaluationTrack/5
        [DALTATOPermissionAction(PMSPermision.EvaluationTrack_Delete)]
        [HttpDelete("{id}")]
        public async Task<IActionResult> Delete(int id)
        {
            try
            {
                // Remove gets only the id, so the LogData set here is the only caller context this
                // action passes for the deletion.
                _appService.LogData = LogData.CreateLogData(IPAddress, ActionBy, MenuCode, WinUserName, IsAuditingDataEnabled);
                _appService.Remove(id);

                return GetOk(HttpStatusCode.OK);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }
        #endregion


        [DALTATOPermissionAction(PMSPermision.EvaluationTrack_Screen)]
        [Route("GetEvaluationTrackSearch")]
        [HttpPost]
        public async Task<IActionResult> GetEvaluationTrackSearch(PerformanceCommonSearchDto search)
        {
            try
            {
                // The service returns one page of EvaluationTrackGridDto rows in a PagingResult,
                // shaped by the PerformanceCommonSearchDto criteria.
                PagingResult<EvaluationTrackGridDto> searchResult = _appService.GetAllSearch(search);
                return GetOk(searchResult);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

        /// <summary>
        /// Unlike the search and details actions, this one carries no DALTATOPermissionAction
        /// attribute; it returns the full GetAll result with no paging.
        /// </summary>
        [Route("GetEvaluationTrackList")]
        [HttpGet]
        public async Task<IActionResult> GetEvaluationTrackList()
        {
            try
            {
                var list = _appService.GetAll();
                return GetOk(list);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }


        #region Details
        /// <summary>
        /// Same GetById call as Get, but checked against the Screen permission instead of Update.
        /// </summary>
        [DALTATOPermissionAction(PMSPermision.EvaluationTrack_Screen)]
        [HttpGet("GetDetails/{id}")]
        public async Task<IActionResult> GetDetails(int id)
        {
            try
            {
                var model = _appService.GetById(id);
                return GetOk(model);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }
        #endregion
    }
}
