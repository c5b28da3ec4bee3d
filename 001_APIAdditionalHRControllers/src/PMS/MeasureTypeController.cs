/*
 * Exposes CRUD, list and quick-search endpoints for measure types. Each action forwards to
 * IMeasureTypeAppService and returns the result through GetOk, or the awaited GetProblem result on
 * any exception. Put and Post stamp the DTO's Audit from ActionBy and ActionDate. Put, Post and
 * Delete set the service's LogData from the request before writing, and Put and Post share Save,
 * told apart by the id argument.
 */
using SharedKernel.Global;
using DAL.PMS;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Configuration;
using Newtonsoft.Json;
using SharedKernel.Global.Dto;
using SharedKernel.Global.Filters;
using DALTATO.ApiCoreBase;
using DALTATO.Integration;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using BLL.PMS._IAppServices;
using System.Net;
using Models.PMS;

namespace API.AdditionalHR.Controllers.PMS
{
    public class MeasureTypeController : DALTATOControllerBaseController
    {
        /// <summary>
        /// This is the only dependency the actions use. Put, Post and Delete set its LogData just
        /// before their write call.
        /// </summary>
        private readonly IMeasureTypeAppService _appService;


        /// <summary>
        /// configuration and integrationManager are passed only to the base constructor.
        /// </summary>
        public MeasureTypeController(IMeasureTypeAppService appService, IConfiguration configuration, IIntegrationManagerForCore integrationManager) : base(configuration, integrationManager)
        {
            _appService = appService;
        }

        /// <summary>
        /// Needs the DALTATOAuthorizationAction filter, while GetList below has none.
        /// </summary>
        [DALTATOAuthorizationAction]
        [HttpGet]
        public async Task<IActionResult> GetMeasureTypes()
        {
            try
            {
                // GetAll takes no filter arguments here. The call is synchronous, and only the
                // catch path awaits.
                var result = _appService.GetAll();
                return GetOk(result);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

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
        public async Task<IActionResult> Put(int id, MeasureTypeDto value)
        {
            // The modification stamp uses FillOptions.ModificationProperties and is built before
            // the try. Post below uses the factory without options.
            value.Audit = CreateModifyDto.CreateFactory(ActionBy, ActionDate, FillOptions.ModificationProperties);
            try
            {
                _appService.LogData = LogData.CreateLogData(IPAddress, ActionBy, MenuCode, WinUserName, IsAuditingDataEnabled);
                // Put passes the route id to Save, while Post passes 0 to the same method; for
                // example, a PUT for id 7 calls Save(value, 7).
                _appService.Save(value, id);
                // Echoes the request DTO with its Audit set, not a record read back from the
                // service.
                return GetOk(value);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

        [DALTATOAuthorizationAction]
        [HttpPost]
        public async Task<IActionResult> Post([FromBody] MeasureTypeDto value)
        {
            value.Audit = CreateModifyDto.CreateFactory(ActionBy, ActionDate);
            try
            {
                // LogData is assigned before Save so the service holds this request's IP, user,
                // menu code and auditing flag when the insert runs.
                _appService.LogData = LogData.CreateLogData(IPAddress, ActionBy, MenuCode, WinUserName, IsAuditingDataEnabled);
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
                // LogData is refreshed before Remove. Delete stamps no Audit on anything.
                _appService.LogData = LogData.CreateLogData(IPAddress, ActionBy, MenuCode, WinUserName, IsAuditingDataEnabled);
                _appService.Remove(id);
                // Returns the HttpStatusCode.OK enum value as the payload, not the removed item.
                return GetOk(HttpStatusCode.OK);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

        [DALTATOAuthorizationAction()]
        [HttpPost("GetMeasureTypesSearch")]
        public async Task<IActionResult> GetMeasureTypesSearch(QuickSearchDto search)
        {
            try
            {
                // The QuickSearchDto is passed unchanged to GetAllSearch. Unlike the measure
                // setting search, there is no type-specific search DTO.
                var result = _appService.GetAllSearch(search);
                return GetOk(result);
            }

            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }
    }
}
