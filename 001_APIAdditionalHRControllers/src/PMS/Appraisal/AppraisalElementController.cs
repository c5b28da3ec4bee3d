/*
 * Exposes HTTP actions for appraisal elements. Each action delegates to the injected
 * IAppraisalElementAppService and returns its result through GetOk, or turns any exception into
 * the response from the awaited GetProblem. Put and Post first stamp the DTO with the acting user,
 * time and ConnectionManager.Branch, then set LogData on the service, then call Save. Delete sets
 * LogData the same way before Remove. The remaining GET lookups pass optional query filters
 * straight to the service and return its lists unchanged.
 */
using BLL.PMS._IAppServices.Appraisal;
using DAL.PMS.ApplicationContext;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Configuration;
using Models.PMS.Appraisal;
using SharedKernel.Global;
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
    public class AppraisalElementController : DALTATOControllerBaseController
    {
        /// <summary>
        /// Single service instance supplied by dependency injection; every action calls it, and the
        /// write actions also overwrite its LogData property.
        /// </summary>
        private readonly IAppraisalElementAppService _appService;
        public AppraisalElementController(IAppraisalElementAppService appService, IConfiguration configuration, IIntegrationManagerForCore integrationManager) : base(configuration, integrationManager)
        {
            _appService = appService;
        }

        [HttpGet("{id}")]
        public async Task<IActionResult> Get(int id)
        {
            // On success nothing is awaited, because GetById runs synchronously; only the failure
            // path awaits GetProblem.
            try
            {
                var result = _appService.GetById(id);
                return GetOk(result);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

        /// <summary>
        /// Write and search actions carry DALTATOAuthorizationAction. The plain GET lookups in
        /// this controller do not.
        /// </summary>
        [DALTATOAuthorizationAction]
        [HttpPut("{id}")]
        public async Task<IActionResult> Put(int id, AppraisalElementDto value)
        {
            try
            {
                // ModificationProperties selects the update-side audit fields; Post makes the same
                // call with CreationProperties.
                value.FillProperties(ActionBy, ActionDate, ConnectionManager.Branch, FillOptions.ModificationProperties);
                // Assigned on every write, so when Save runs the service holds this request's
                // values rather than an earlier request's.
                _appService.LogData = DAL.PMS.LogData.CreateLogData(IPAddress, ActionBy, MenuCode, WinUserName, IsAuditingDataEnabled);
                // Unlike the Save calls in the sibling controllers, this one also receives
                // ActionBy; the route id, not any id inside the DTO, is passed as the key.
                _appService.Save(value, ActionBy, id);
                // The reply is the same DTO instance that was passed to Save, so any values the
                // service writes back into it appear in the response.
                return GetOk(value);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

        [DALTATOAuthorizationAction]
        [HttpPost]
        public async Task<IActionResult> Post([FromBody] AppraisalElementDto value)
        {
            try
            {
                value.FillProperties(ActionBy, ActionDate, ConnectionManager.Branch, FillOptions.CreationProperties);
                _appService.LogData = DAL.PMS.LogData.CreateLogData(IPAddress, ActionBy, MenuCode, WinUserName, IsAuditingDataEnabled);
                // Passes 0 where Put passes the route id; this argument and the fill option are
                // the only differences from Put.
                _appService.Save(value, ActionBy, 0);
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
                _appService.LogData = DAL.PMS.LogData.CreateLogData(IPAddress, ActionBy, MenuCode, WinUserName, IsAuditingDataEnabled);
                _appService.Remove(id);
                // The body is the HttpStatusCode.OK enum value handed to GetOk, not the removed
                // record.
                return GetOk(System.Net.HttpStatusCode.OK);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

        [DALTATOAuthorizationAction]
        [HttpPost]
        [Route("GetAppraisalElementesSearch")]
        public async Task<IActionResult> GetAppraisalElementesSearch(AppraisalElementSearch search)
        {
            try
            {
                // The search object is passed through unchanged; unlike the search actions in the
                // sibling controllers, it uses its own type instead of QuickSearchDto.
                var result = _appService.GetAppraisalElement(search);
                return GetOk(result);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }
        [HttpGet]
        [Route("GetAppraisalElementCategories")]
        public async Task<IActionResult> GetAppraisalElementCategories(int? appraisalElementCode, bool isElementForManager)
        {
            try
            {
                // appraisalElementCode is nullable and stays null when the query omits it;
                // isElementForManager is a plain bool and binds as false when omitted.
                var result = _appService.GetAppraisalElementCategories(appraisalElementCode, isElementForManager);
                return GetOk(result);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }
        [HttpGet]
        [Route("GetAppraisalElementSections")]
        public async Task<IActionResult> GetAppraisalElementSections(int? appraisalElementCode, string userSections)
        {
            try
            {
                // userSections is forwarded as a raw string, and the service decides how to read
                // it.
                IList<AppraisalElementSectionDto> result = _appService.GetAppraisalElementSections(appraisalElementCode, userSections);
                return GetOk(result);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }
        [HttpGet]
        [Route("GetAppraisalElementLevels")]
        public async Task<IActionResult> GetAppraisalElementLevels(int? appraisalElementCode)
        {
            try
            {
                IList<AppraisalElementLevelDto> result = _appService.GetAppraisalElementLevels(appraisalElementCode);
                return GetOk(result);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }
        [HttpGet]
        [Route("GetAppraisalElementEmployees")]
        public async Task<IActionResult> GetAppraisalElementEmployees(int? appraisalElementCode, string positions, string sections)
        {
            try
            {
                // CountryCode comes from the base controller, not from the query, and is the only
                // argument here that the caller does not supply.
                IList<AppraisalElementEmployeeDto> result = _appService.GetAppraisalElementEmployees(appraisalElementCode, positions, sections,CountryCode);
                return GetOk(result);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }
        [HttpGet]
        [Route("GetAppraisalElementPositions")]
        public async Task<IActionResult> GetAppraisalElementPositions(int? appraisalElementCode, string sections)
        {
            try
            {
                // Follows the employee lookup without positions or CountryCode: the sections
                // string and the optional element code go straight to the service.
                IList<AppraisalElementPositionDto> result = _appService.GetAppraisalElementPositions(appraisalElementCode, sections);
                return GetOk(result);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }
    }
}
