/*
 * Manages work site records over HTTP: list, single item, update, create, delete, a paged quick
 * search and a second list route. Each action delegates to IWorkSiteService and answers through
 * GetOk or, when anything throws, through GetProblem. Every action is gated by
 * DALTATOPermissionAction with its own code list, and the three read-all routes share one code.
 * Write actions stamp Audit on the DTO, set the service's LogData from the base class's request
 * context, then call Save or Remove. That order matters because LogData reaches the service as a
 * property, not as an argument. The search returns WorkSiteGraidDto rows, a different shape from
 * the WorkSiteDto used by the other reads.
 */
using Dto = SharedKernel.Global.Dto;
using BLL.Recruitment._IAppServices;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Configuration;
using Models.Recruitment;
using SharedKernel.Global;
using SharedKernel.Global.Filters;
using DALTATO.ApiCoreBase;
using DALTATO.ExtensionMethods.Paging;
using DALTATO.Integration;
using System;
using System.Collections.Generic;
using System.Net;
using System.Threading.Tasks;

namespace API.AdditionalHR.Controllers.Recruitment
{
    /// <summary>
    /// Defines the <see cref="WorkSiteController" />
    /// </summary>
    public class WorkSiteController : DALTATOControllerBaseController
    {
        /// <summary>
        /// Set once in the constructor and used by every action of this instance.
        /// </summary>
        private readonly IWorkSiteService _appService;

        /// <summary>
        /// Initializes a new instance of the <see cref="WorkSiteController"/> class.
        /// </summary>
        /// <param name="appService">القيمة</param>
        public WorkSiteController(IWorkSiteService appService, IConfiguration configuration, IIntegrationManagerForCore integrationManager) : base(configuration, integrationManager)
        {
            _appService = appService;
        }

        /// <summary>
        /// The GetWorkSite
        /// </summary>
        /// <returns>The <see cref="Task{IActionResult}"/></returns>
        [DALTATOPermissionAction([5030])]
        [HttpGet]
        public async Task<IActionResult> GetWorkSite()
        {
            try
            {
                // Returns every work site unpaged; GetWorkSiteList is a separate service call
                // under the same permission code.
                IList<WorkSiteDto> list = _appService.GetAll();
                return GetOk(list);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

        /// <summary>
        /// The Get
        /// </summary>
        /// <param name="id">The id<see cref="int"/></param>
        /// <returns>The <see cref="Task{IActionResult}"/></returns>
        [DALTATOPermissionAction([5032])]
        [HttpGet("{id}")]
        public async Task<IActionResult> Get(int id)
        {
            try
            {
                // Returned as GetById produced it; no existence check is made here.
                WorkSiteDto WorkSiteDto = _appService.GetById(id);
                return GetOk(WorkSiteDto);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

        /// <summary>
        /// The Put
        /// </summary>
        /// <param name="id">The id<see cref="int"/></param>
        /// <param name="value">The value<see cref="WorkSiteDto"/></param>
        /// <returns>The <see cref="Task{IActionResult}"/></returns>
        [DALTATOPermissionAction([5032, 5034])]
        [HttpPut("{id}")]
        public async Task<IActionResult> Put(int id, WorkSiteDto value)
        {
            // Modification stamp for an update; it is set before the try, so a null body throws
            // outside the handler.
            value.Audit = Dto.CreateModifyDto.CreateFactory(ActionBy, ActionDate, FillOptions.ModificationProperties);
            try
            {
                // Built from the base class's IPAddress, ActionBy, MenuCode, WinUserName and
                // IsAuditingDataEnabled; it must be assigned before Save so the update runs with
                // this request's log context.
                _appService.LogData = DAL.Recruitment.LogData.CreateLogData(IPAddress, ActionBy, MenuCode, WinUserName, IsAuditingDataEnabled);
                // Passing the route id with the body lets the service choose the record; the body
                // is then echoed back.
                _appService.Save(value, id);
                return GetOk(value);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

        /// <summary>
        /// The Post
        /// </summary>
        /// <param name="value">The value<see cref="WorkSiteDto"/></param>
        /// <returns>The <see cref="Task{IActionResult}"/></returns>
        [DALTATOPermissionAction([5031, 5034])]
        [HttpPost]
        public async Task<IActionResult> Post([FromBody] WorkSiteDto value)
        {
            // Creation stamp for a new record; like the one in Put, it precedes the try.
            value.Audit = Dto.CreateModifyDto.CreateFactory(ActionBy, ActionDate, FillOptions.CreationProperties);
            try
            {
                _appService.LogData = DAL.Recruitment.LogData.CreateLogData(IPAddress, ActionBy, MenuCode, WinUserName, IsAuditingDataEnabled);
                // The one-argument Save is the creation call.
                _appService.Save(value);
                return GetOk(value);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

        /// <summary>
        /// The Delete
        /// </summary>
        /// <param name="id">The id<see cref="int"/></param>
        /// <returns>The <see cref="Task{IActionResult}"/></returns>
        [DALTATOPermissionAction([5033])]
        [HttpDelete("{id}")]
        public async Task<IActionResult> Delete(int id)
        {
            try
            {
                _appService.LogData = DAL.Recruitment.LogData.CreateLogData(IPAddress, ActionBy, MenuCode, WinUserName, IsAuditingDataEnabled);
                // Remove gets only the id; the caller context reaches the service through the
                // LogData set just above.
                _appService.Remove(id);
                // Answers with the HttpStatusCode.OK enum value as the payload.
                return GetOk(HttpStatusCode.OK);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

        /// <summary>
        /// The GetWorkSiteSearch
        /// </summary>
        /// <param name="search">The search<see cref="Dto.QuickSearchDto"/></param>
        /// <returns>The <see cref="Task{IActionResult}"/></returns>
        [DALTATOPermissionAction([5030])]
        [Route("GetWorkSiteSearch")]
        [HttpPost]
        public async Task<IActionResult> GetWorkSiteSearch(Dto.QuickSearchDto search)
        {
            try
            {
                // The paged rows are WorkSiteGraidDto, not WorkSiteDto, so callers of this route
                // get a different shape from the other reads.
                PagingResult<WorkSiteGraidDto> pagingResult = _appService.GetAllSearch(search);
                return GetOk(pagingResult);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

        /// <summary>
        /// The GetWorkSiteList
        /// </summary>
        /// <returns>The <see cref="Task{IActionResult}"/></returns>
        [DALTATOPermissionAction([5030])]
        [Route("GetWorkSiteList")]
        [HttpGet]
        public async Task<IActionResult> GetWorkSiteList()
        {
            try
            {
                // This is a separate service method from GetAll, reached by its own route but
                // guarded by the same permission code; the service decides how its result differs.
                IList<WorkSiteDto> list = _appService.GetWorkSiteList();
                return GetOk(list);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }
    }
}
