/*
 * Exposes HTTP endpoints for measure settings and their assignations, each action forwarding to
 * the injected IMeasureSettingAppService and returning its result through GetOk, or the awaited
 * GetProblem result when anything throws. Reads pass their inputs straight to the service. Put,
 * Post and SaveMeasureSettingAssignation first stamp Audit on the incoming DTOs from ActionBy and
 * ActionDate. Every write then sets the service's LogData from the request context before calling
 * Save, Remove or an assignation method. The CRUD and search actions carry
 * DALTATOAuthorizationAction, while GetList and the actions from GetMeasureSettingEmployees on do
 * not.
 */
using DAL.PMS;
using DAL.PMS.Model;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Configuration;
using Models.PMS;
using Newtonsoft.Json;
using SharedKernel.Global.Dto;
using SharedKernel.Global.Filters;
using SharedKernel.Global;
using SharedKernel.PMS;
using DALTATO.ApiCoreBase;
using DALTATO.Integration;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using BLL.PMS._IAppServices;
using System.Net;

namespace API.AdditionalHR.Controllers.PMS
{
    /// <summary>
    /// Derives from DALTATOControllerBaseController, which supplies GetOk, GetProblem and the
    /// request values used below: ActionBy, ActionDate, IPAddress, MenuCode, WinUserName and
    /// IsAuditingDataEnabled.
    /// </summary>
    public class MeasureSettingController : DALTATOControllerBaseController
    {
        /// <summary>
        /// This is the only dependency the actions use. Each write action assigns its LogData
        /// property immediately before the service call, so the service holds this request's IP
        /// address, user, menu code and auditing flag when the write runs.
        /// </summary>
        private readonly IMeasureSettingAppService _appService;


        /// <summary>
        /// configuration and integrationManager only go to the base constructor; this class keeps
        /// just the app service.
        /// </summary>
        public MeasureSettingController(IMeasureSettingAppService appService, IConfiguration configuration, IIntegrationManagerForCore integrationManager) : base(configuration, integrationManager)
        {
            _appService = appService;
        }

        [DALTATOAuthorizationAction]
        [HttpGet]
        public async Task<IActionResult> GetMeasureSettings(int? measureTypeCode, int? measureCategoryCode)
        {
            // The service call runs synchronously and only the failure path awaits, so a
            // successful request completes without yielding. Every action below has the same
            // shape.
            try
            {
                // Both codes are optional query values passed through unchanged, so an omitted
                // code reaches GetAll as null.
                var result = _appService.GetAll(measureTypeCode, measureCategoryCode);
                return GetOk(result);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

        /// <summary>
        /// Unlike GetMeasureSettings, this route has no authorization filter and takes no
        /// parameters.
        /// </summary>
        [HttpGet("GetList")]
        public async Task<IActionResult> GetList()
        {
            try
            {
                var result = _appService.GetList();
                return GetOk(result);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

        [DALTATOAuthorizationAction]
        [HttpGet("{id}")]
        public async Task<IActionResult> Get(int id)
        {
            try
            {
                // The id from the route segment goes straight to GetById.
                var result = _appService.GetById(id);
                return GetOk(result);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

        [DALTATOAuthorizationAction]
        [HttpPut("{id}")]
        public async Task<IActionResult> Put(int id, MeasureSettingDto value)
        {
            // Put builds the stamp with FillOptions.ModificationProperties, while Post below calls
            // the factory without options. Both use the current ActionBy and ActionDate, and the
            // stamp is taken before the try.
            value.Audit = CreateModifyDto.CreateFactory(ActionBy, ActionDate, FillOptions.ModificationProperties);
            try
            {
                // This is assigned before Save so the service already holds this request's log
                // data when the write runs.
                _appService.LogData = LogData.CreateLogData(IPAddress, ActionBy, MenuCode, WinUserName, IsAuditingDataEnabled);
                // Put and Post share Save. Here the route id goes with the DTO, whereas Post
                // passes 0; for example, a PUT for id 5 calls Save(value, 5).
                _appService.Save(value, id);
                // The response echoes the incoming DTO with the Audit stamped above, not a record
                // read back from the service.
                return GetOk(value);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

        [DALTATOAuthorizationAction]
        [HttpPost]
        public async Task<IActionResult> Post([FromBody] MeasureSettingDto value)
        {
            value.Audit = CreateModifyDto.CreateFactory(ActionBy, ActionDate);
            try
            {
                _appService.LogData = LogData.CreateLogData(IPAddress, ActionBy, MenuCode, WinUserName, IsAuditingDataEnabled);
                // 0 is the id Post hands to Save, which separates this call from Put's Save(value,
                // id).
                _appService.Save(value, 0);
                return GetOk(value);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

        [DALTATOAuthorizationAction]
        [HttpDelete("{id}")]
        public async Task<IActionResult> Delete(int id)
        {
            try
            {
                // Delete stamps no Audit; it only sets LogData before Remove.
                _appService.LogData = LogData.CreateLogData(IPAddress, ActionBy, MenuCode, WinUserName, IsAuditingDataEnabled);
                _appService.Remove(id);
                // The payload is the HttpStatusCode.OK enum value, not the removed record.
                return GetOk(HttpStatusCode.OK);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

        /// <summary>
        /// Search uses POST and takes a SearchMeasureSettingDto, instead of the two nullable codes
        /// that GetMeasureSettings reads.
        /// </summary>
        [DALTATOAuthorizationAction()]
        [HttpPost("GetMeasureSettingsSearch")]
        public async Task<IActionResult> GetMeasureSettingsSearch(SearchMeasureSettingDto search)
        {
            try
            {
                var result = _appService.GetAllSearch(search);
                return GetOk(result);
            }

            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

        /// <summary>
        /// Has no DALTATOAuthorizationAction filter, unlike the CRUD actions above.
        /// </summary>
        [HttpGet("GetMeasureSettingEmployees")]
        public async Task<IActionResult> GetMeasureSettingEmployees(int id)
        {
            try
            {
                // The route template has no {id}, so id is bound as a plain action parameter
                // rather than a path segment.
                var result = _appService.GetMeasureSettingEmployees(id);
                return GetOk(result);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

        /// <summary>
        /// This action and the three assignation actions after it carry no
        /// DALTATOAuthorizationAction filter.
        /// </summary>
        [HttpGet("GetMeasureSettingAssignation")]
        public async Task<IActionResult> GetMeasureSettingAssignation(int measureSettingCode, int locationCode)
        {
            try
            {
                string countryCode;
                // The country code comes from a countryCode request header, not from a parameter.
                // When the header is absent, an empty string is sent on to the service.
                if (!(HttpContext.Request.Headers.TryGetValue("countryCode", out var headerCode)))
                {
                    countryCode = string.Empty;
                }
                else
                {
                    // StringValues.ToString joins repeated header values with commas; for example,
                    // two countryCode headers a and b yield "a,b".
                    countryCode = headerCode.ToString();
                }

                var result = _appService.GetMeasureSettingAssignation(measureSettingCode, locationCode, countryCode);
                return GetOk(result);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

        [HttpPost("SaveMeasureSettingAssignation")]
        public async Task<IActionResult> SaveMeasureSettingAssignation(List<MeasureSettingAssignationDto> measureSettingAssignationList)
        {
            try
            {
                // Each item gets its own CreationDto stamp from the same ActionBy and ActionDate,
                // unlike the CreateModifyDto used by Put and Post. An empty list stamps nothing
                // and still reaches the service. A null list throws here, inside the try, and ends
                // in GetProblem.
                measureSettingAssignationList.ForEach(p => p.Audit = CreationDto.CreateFactory(ActionBy, ActionDate));
                _appService.LogData = LogData.CreateLogData(IPAddress, ActionBy, MenuCode, WinUserName, IsAuditingDataEnabled);
                _appService.SaveMeasureSettingAssignation(measureSettingAssignationList);
                // Returns the same list instance, carrying the stamps set above.
                return GetOk(measureSettingAssignationList);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

        [HttpDelete("DeleteMeasureSettingAssignation")]
        public async Task<IActionResult> DeleteMeasureSettingAssignation(int id)
        {
            try
            {
                // As in the other writes, LogData is set before the delete. Here id is read as a
                // plain action parameter.
                _appService.LogData = LogData.CreateLogData(IPAddress, ActionBy, MenuCode, WinUserName, IsAuditingDataEnabled);
                _appService.DeleteMeasureSettingAssignation(id);
                return GetOk(HttpStatusCode.OK);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

        [HttpGet("GetMeasureSettingAssignationCodes")]
        public async Task<IActionResult> GetMeasureSettingAssignationCodes(int measureSettingCode)
        {
            try
            {
                // This is a read, so no LogData is set, unlike the assignation save and delete
                // above.
                var result = _appService.GetMeasureSettingAssignationCodes(measureSettingCode);
                return GetOk(result);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }
    }
}
