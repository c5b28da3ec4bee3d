/*
 * Manages visa status records over HTTP through list, single-item, update, create, delete and
 * paged quick-search actions. Each action delegates to IVisaStatusService and answers through
 * GetOk, or through GetProblem on any exception. Every action is gated by DALTATOPermissionAction
 * with its own code list, and the update and create actions each list two codes. Writes first
 * stamp the DTO's Audit with the base class's ActionBy and ActionDate, then set the service's
 * LogData from the request context, and only then call Save or Remove. The Dto alias shortens the
 * SharedKernel.Global.Dto names.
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
    /// Defines the <see cref="VisaStatusController" />
    /// </summary>
    public class VisaStatusController : DALTATOControllerBaseController
    {
        /// <summary>
        /// LogData is set on this service as a property, so each write action assigns it before
        /// calling Save or Remove.
        /// </summary>
        private readonly IVisaStatusService _appService;

        /// <summary>
        /// Initializes a new instance of the <see cref="VisaStatusController"/> class.
        /// </summary>
        /// <param name="appService">القيمة</param>
        public VisaStatusController(IVisaStatusService appService, IConfiguration configuration, IIntegrationManagerForCore integrationManager) : base(configuration, integrationManager)
        {
            _appService = appService;
        }

        /// <summary>
        /// The GetVisaStatus
        /// </summary>
        /// <returns>The <see cref="Task{IActionResult}"/></returns>
        [DALTATOPermissionAction([5012])]
        [HttpGet]
        public async Task<IActionResult> GetVisaStatus()
        {
            try
            {
                // The whole list is returned without paging; GetVisaStatusSearch is the paged
                // route.
                IList<VisaStatusDto> list = _appService.GetAll();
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
        [DALTATOPermissionAction([5014])]
        [HttpGet("{id}")]
        public async Task<IActionResult> Get(int id)
        {
            try
            {
                // The DTO goes to GetOk exactly as GetById returned it; no existence check is made
                // here.
                VisaStatusDto VisaStatusDto = _appService.GetById(id);
                return GetOk(VisaStatusDto);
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
        /// <param name="value">The value<see cref="VisaStatusDto"/></param>
        /// <returns>The <see cref="Task{IActionResult}"/></returns>
        [DALTATOPermissionAction([5014, 5016])]
        [HttpPut("{id}")]
        public async Task<IActionResult> Put(int id, VisaStatusDto value)
        {
            // ModificationProperties marks this as an update stamp. The line runs before the try,
            // so a null body raises an exception that GetProblem never sees.
            value.Audit = Dto.CreateModifyDto.CreateFactory(ActionBy, ActionDate, FillOptions.ModificationProperties);
            try
            {
                // This must precede Save so the update carries this request's IP address, user,
                // menu code, Windows user name and auditing switch.
                _appService.LogData = DAL.Recruitment.LogData.CreateLogData(IPAddress, ActionBy, MenuCode, WinUserName, IsAuditingDataEnabled);
                // The route id and body are sent together, and the response echoes the submitted
                // DTO rather than a reloaded one.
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
        /// <param name="value">The value<see cref="VisaStatusDto"/></param>
        /// <returns>The <see cref="Task{IActionResult}"/></returns>
        [DALTATOPermissionAction([5013, 5016])]
        [HttpPost]
        public async Task<IActionResult> Post([FromBody] VisaStatusDto value)
        {
            // CreationProperties marks a new record; as in Put, a null body fails here before the
            // try.
            value.Audit = Dto.CreateModifyDto.CreateFactory(ActionBy, ActionDate, FillOptions.CreationProperties);
            try
            {
                _appService.LogData = DAL.Recruitment.LogData.CreateLogData(IPAddress, ActionBy, MenuCode, WinUserName, IsAuditingDataEnabled);
                // Save without an id is the creation form of the call.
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
        [DALTATOPermissionAction([5015])]
        [HttpDelete("{id}")]
        public async Task<IActionResult> Delete(int id)
        {
            try
            {
                _appService.LogData = DAL.Recruitment.LogData.CreateLogData(IPAddress, ActionBy, MenuCode, WinUserName, IsAuditingDataEnabled);
                _appService.Remove(id);
                // The payload is the HttpStatusCode.OK enum value rather than the deleted record.
                return GetOk(HttpStatusCode.OK);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

        /// <summary>
        /// The GetVisaStatusSearch
        /// </summary>
        /// <param name="search">The search<see cref="SharedKernel.Global.Dto.QuickSearchDto"/></param>
        /// <returns>The <see cref="Task{IActionResult}"/></returns>
        [DALTATOPermissionAction([5012])]
        [Route("GetVisaStatusSearch")]
        [HttpPost]
        public async Task<IActionResult> GetVisaStatusSearch(Dto.QuickSearchDto search)
        {
            try
            {
                // This action carries the same permission code as GetVisaStatus; paging and
                // filtering happen inside GetAllSearch.
                PagingResult<VisaStatusDto> pagingResult = _appService.GetAllSearch(search);
                return GetOk(pagingResult);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }
    }
}
