/*
 * Serves measure tools over HTTP by forwarding each action to IMeasureToolAppService, wrapping
 * results with GetOk and exceptions with GetProblem. Put and Post stamp the DTO's Audit before
 * their try blocks. Every write then sets the service's LogData from the caller's details before
 * Add, Edit or Remove. Reads, including the paged search, the full list and the measure-tool type
 * list, call the service directly. There is no GetDetails action, so the only single-record read
 * is Get.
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
    public class MeasureToolController : DALTATOControllerBaseController
    {
        #region Fields: 
        /// <summary>
        /// The same instance serves every action; only write actions assign its LogData, each time
        /// right before delegating.
        /// </summary>
        private readonly IMeasureToolAppService _appService;
        #endregion


        #region Constructors: 
        public MeasureToolController(IMeasureToolAppService appService, IConfiguration configuration, IIntegrationManagerForCore integrationManager) : base(configuration, integrationManager)
        {
            _appService = appService;
        }
        #endregion


        #region CRUD: C -> Crete, R -> Read, U -> Update, D -> Delete
        // GET api/MeasureTool/5
        [DALTATOPermissionAction(PMSPermision.MeasureTool_Update)]
        [HttpGet("{id}")]
        public async Task<IActionResult> Get(int id)
        {
            try
            {
                // The single-record read requires the Update permission; this controller offers no
                // Screen-level alternative.
                var model = _appService.GetById(id);
                return GetOk(model);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

        // PUT api/MeasureTool
        [DALTATOPermissionAction(PMSPermision.MeasureTool_Update)]
        [HttpPut]
        public async Task<IActionResult> Put(MeasureToolDto value)
        {
            // Sits outside the try, so an exception while building the stamp, such as from a null
            // value, is not handled by GetProblem.
            value.Audit = CreateModifyDto.CreateFactory(ActionBy, ActionDate, SharedKernel.Global.FillOptions.ModificationProperties);
            try
            {
                // Ordering matters: LogData must hold this request's IP address, user, menu code,
                // Windows user name and auditing flag before Edit runs.
                _appService.LogData = LogData.CreateLogData(IPAddress, ActionBy, MenuCode, WinUserName, IsAuditingDataEnabled);
                _appService.Edit(value);
                // Responds with the HttpStatusCode.OK value as the body rather than the edited
                // measure tool.
                return GetOk(HttpStatusCode.OK);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

        // POST api/MeasureTool
        [DALTATOPermissionAction(PMSPermision.MeasureTool_Create)]
        [HttpPost]
        public async Task<IActionResult> Post([FromBody] MeasureToolDto value)
        {
            // CreationProperties here, against ModificationProperties in Put, determines which
            // kind of audit stamp the new record carries.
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

        // DELETE api/MeasureTool/5
        [DALTATOPermissionAction(PMSPermision.MeasureTool_Delete)]
        [HttpDelete("{id}")]
        public async Task<IActionResult> Delete(int id)
        {
            try
            {
                // Delete supplies only the id, so this LogData is the caller context this action
                // passes to Remove.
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


        [DALTATOPermissionAction(PMSPermision.MeasureTool_Screen)]
        [Route("GetMeasureToolSearch")]
        [HttpPost]
        public async Task<IActionResult> GetMeasureToolSearch(PerformanceCommonSearchDto search)
        {
            try
            {
                // PerformanceCommonSearchDto shapes the query, and the result is one page of
                // MeasureToolGridDto rows in a PagingResult.
                PagingResult<MeasureToolGridDto> searchResult = _appService.GetAllSearch(search);
                return GetOk(searchResult);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

        [Route("GetMeasureToolList")]
        [HttpGet]
        public async Task<IActionResult> GetMeasureToolList()
        {
            try
            {
                // Carries no permission attribute, unlike the search action, and returns the whole
                // GetAll result unpaged.
                var list = _appService.GetAll();
                return GetOk(list);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

        [Route("GetMeasureToolTypeList")]
        [HttpGet]
        public async Task<IActionResult> GetMeasureToolTypeList()
        {
            try
            {
                // Returns the service's measure-tool type list as is, with no paging and no
                // permission attribute.
                var list = _appService.GetMeasureToolTypeList();
                return GetOk(list);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }
    }
}
