/*
 * Handles the promotion status records: reading one by id, creating, updating, deleting, a quick
 * search and an unfiltered list. All of these go through the injected promotion status service.
 * Create and update share Save and differ only by the id they pass: the route id for an update, 0
 * for a create. Write and delete actions set LogData on the service first. Get and
 * GetAllPromotionStatus carry no authorization attribute, while the other actions do. Every action
 * returns its result through GetOk and reports exceptions through the base controller's
 * GetProblem.
 */
using API.AdditionalHR.Controllers;
using BLL.PMS._IAppServices;
using BLL.PMS._IAppServices.Appraisal;
using DAL.PMS;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Hosting;
using Models.PMS.Appraisal;
using Newtonsoft.Json;
using SharedKernel.Global.Dto;
using SharedKernel.Global.Filters;
using DALTATO.ApiCoreBase;
using DALTATO.ExtensionMethods.Paging;
using DALTATO.Integration;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace API.AdditionalHR.Controllers.PMS.Appraisal
{
    public class PromotionStatusController : DALTATOControllerBaseController
    {
        private readonly IPromotionStatusAppService _appService;

        public PromotionStatusController(IPromotionStatusAppService appService,
                                                      IConfiguration configuration,
                                                      IIntegrationManagerForCore integrationManager)
                                    : base(configuration, integrationManager)
        {
            _appService = appService;
        }

        /// <summary>
        /// Unlike the write actions, this read has no authorization attribute.
        /// </summary>
        [HttpGet("{id}")]
        public async Task<IActionResult> Get(int id)
        {

            try
            {
                var res = _appService.GetById(id);
                return GetOk(res);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

        [DALTATOAuthorizationAction()]
        [HttpPut("{id}")]
        public async Task<IActionResult> Put(int id, PromotionStatusDto value)
        {
            // Update stamps the modification audit fields before the try block. An exception here
            // is not converted by GetProblem.
            value.FillProperties(ActionBy, ActionDate, DAL.PMS.ApplicationContext.ConnectionManager.Branch, SharedKernel.Global.FillOptions.ModificationProperties);

            try
            {
                _appService.LogData = DAL.PMS.LogData.CreateLogData(IPAddress, ActionBy, MenuCode, WinUserName, IsAuditingDataEnabled);
                // The route id is passed alongside the DTO. For example, PUT .../7 calls
                // Save(value, 7). The response is the submitted DTO.
                _appService.Save(value, id);
                return GetOk(value);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }

        }

        [DALTATOAuthorizationAction()]
        [HttpPost]
        public async Task<IActionResult> Post([FromBody] PromotionStatusDto value)
        {
            // Create stamps only the creation audit fields, using the connection manager's current
            // branch.
            value.FillProperties(ActionBy, ActionDate, DAL.PMS.ApplicationContext.ConnectionManager.Branch, SharedKernel.Global.FillOptions.CreationProperties);

            try
            {
                _appService.LogData = DAL.PMS.LogData.CreateLogData(IPAddress, ActionBy, MenuCode, WinUserName, IsAuditingDataEnabled);

                // A literal 0 is passed in place of a route id. This is what separates a create
                // from Put's update through the same Save method.
                _appService.Save(value, 0);
                return GetOk(value);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }

        }

        [DALTATOAuthorizationAction()]
        [HttpDelete("{id}")]
        public async Task<IActionResult> Delete(int id)
        {
            try
            {
                // The log data is assigned before Remove, in the same way as for saves.
                _appService.LogData = DAL.PMS.LogData.CreateLogData(IPAddress, ActionBy, MenuCode, WinUserName, IsAuditingDataEnabled);

                _appService.Remove(id);
                // The response body is the HttpStatusCode.OK enum value, not the removed record.
                return GetOk(System.Net.HttpStatusCode.OK);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

        [DALTATOAuthorizationAction()]
        [Route("GetPromotionStatusesSearch")]
        [HttpPost]
        public async Task<IActionResult> GetPromotionStatusesSearch(QuickSearchDto search)
        {
            try
            {
                // The quick-search criteria arrive in the POST body and go to the service's GetAll
                // overload, which takes the search DTO.
                var res = _appService.GetAll(search);
                return GetOk(res);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }


        [HttpGet]
        [Route("GetAllPromotionStatus")]
        public async Task<IActionResult> GetAllPromotionStatus()
        {
            try
            {
                // The unfiltered list has no authorization attribute and takes no criteria.
                // GetPromotionStatusesSearch is the filtered alternative.
                var res = _appService.GetAllPromotionStatus();
                return GetOk(res);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }
    }
}
