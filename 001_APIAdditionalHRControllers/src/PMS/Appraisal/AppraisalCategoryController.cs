/*
 * Exposes appraisal category reads and writes over HTTP by handing each action to the injected
 * IAppraisalCategoryAppService and wrapping the result with GetOk. Every action catches any
 * exception and returns the awaited GetProblem response, so a service failure reaches the client
 * as that response instead of propagating. Before calling Save or Remove, each write sets the
 * service's LogData from the base controller's request values (IP, actor, menu code, user name,
 * auditing flag). PUT and POST first stamp the incoming DTO with actor, date and branch, using
 * modification properties for PUT and creation properties for POST.
 */
using BLL.PMS._IAppServices.Appraisal;
using DAL.PMS;
using DAL.PMS.ApplicationContext;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Configuration;
using SharedKernel.Global;
using SharedKernel.Global.Dto;
using SharedKernel.Global.Filters;
using DALTATO.ApiCoreBase;
using DALTATO.Integration;
using System;
using System.Net;
using System.Threading.Tasks;

namespace API.AdditionalHR.Controllers.PMS.Appraisal
{
    /// <summary>
    /// Appraisal category endpoints. Unlike the PMS controllers, writes use
    /// DALTATOAuthorizationAction instead of numeric permission codes, and Get(id) has neither.
    /// </summary>
    public class AppraisalCategoryController : DALTATOControllerBaseController
    {
        /// <summary>
        /// Assigned once in the constructor; the write actions set its LogData property before each
        /// call.
        /// </summary>
        private readonly IAppraisalCategoryAppService _appService;

        public AppraisalCategoryController(IAppraisalCategoryAppService appService, IConfiguration configuration, IIntegrationManagerForCore integrationManager) : base(configuration, integrationManager)
        {
            _appService = appService;
        }

        #region Get
        [HttpGet("{id}")]
        public async Task<IActionResult> Get(int id)
        {
            try
            {
                return GetOk(_appService.GetById(id));
            }
            catch (Exception e)
            {
                return await GetProblem(e);
            }
        }
        #endregion

        #region Save
        [DALTATOAuthorizationAction]
        [Route("{id}")]
        [HttpPut]
        public async Task<IActionResult> Put(int id, Models.PMS.Appraisal.AppraisalCategoryDto value)
        {
            // This FillProperties call sits outside the try block, so an exception thrown here is
            // not turned into a GetProblem response and leaves the action.
            value.FillProperties(ActionBy, ActionDate, ConnectionManager.Branch, FillOptions.ModificationProperties);
            try
            {
                _appService.LogData = LogData.CreateLogData(IPAddress, ActionBy, MenuCode, WinUserName, IsAuditingDataEnabled);
                // The route id goes to Save alongside the DTO, unlike Post's one-argument Save.
                _appService.Save(value, id);
                // The response echoes the same DTO object that was passed to Save; nothing is
                // re-read.
                return GetOk(value);
            }
            catch (Exception e)
            {
                return await GetProblem(e);
            }
        }

        [DALTATOAuthorizationAction]
        [HttpPost]
        public async Task<IActionResult> Post([FromBody] Models.PMS.Appraisal.AppraisalCategoryDto value)
        {
            // CreationProperties marks this stamp as a creation. Like Put, it runs before the try,
            // so its exceptions are not caught here.
            value.FillProperties(ActionBy, ActionDate, ConnectionManager.Branch, FillOptions.CreationProperties);
            try
            {
                _appService.LogData = LogData.CreateLogData(IPAddress, ActionBy, MenuCode, WinUserName, IsAuditingDataEnabled);
                _appService.Save(value);
                return GetOk(value);
            }
            catch (Exception e)
            {
                return await GetProblem(e);
            }
        }

        [DALTATOAuthorizationAction]
        [Route("{id}")]
        [HttpDelete]
        public async Task<IActionResult> Delete(int id)
        {
            try
            {
                _appService.LogData = LogData.CreateLogData(IPAddress, ActionBy, MenuCode, WinUserName, IsAuditingDataEnabled);
                _appService.Remove(id);
                // On success the payload is the HttpStatusCode.OK value, not the removed record.
                return GetOk(HttpStatusCode.OK);
            }
            catch (Exception e)
            {
                return await GetProblem(e);
            }
        }
        #endregion

        #region Search
        /// <summary>
        /// The search is a POST carrying a QuickSearchDto, which is passed whole to GetAll.
        /// </summary>
        [DALTATOAuthorizationAction]
        [Route("GetAppraisalCategoriesSearch")]
        [HttpPost]
        public async Task<IActionResult> GetAppraisalCategoriesSearch(QuickSearchDto search)
        {
            try
            {
                return GetOk(_appService.GetAll(search));
            }
            catch (Exception e)
            {
                return await GetProblem(e);
            }
        }

        /// <summary>
        /// Carries no authorization attribute of its own. A null isCalculated is passed through
        /// unchanged, so the service decides what an absent filter means.
        /// </summary>
        [HttpGet]
        [Route("GetAppraisalCategories")]
        public async Task<IActionResult> GetAppraisalCategories(bool? isCalculated)
        {
            try
            {
                return GetOk(_appService.GetAppraisalCategories(isCalculated));
            }
            catch (Exception e)
            {
                return await GetProblem(e);
            }
        }
        /// <summary>
        /// Like the other plain GET lookups here, it has no action-level authorization attribute.
        /// </summary>
        [HttpGet]
        [Route("GetCategoryType")]
        public async Task<IActionResult> GetCategoryType(int appraisalCategoryCode)
        {
            try
            {
                return GetOk(_appService.GetCategoryType(appraisalCategoryCode));
            }
            catch (Exception e)
            {
                return await GetProblem(e);
            }
        }

        /// <summary>
        /// Takes no parameters, so any narrowing to managers happens inside the service call.
        /// </summary>
        [HttpGet]
        [Route("GetAppraisalCategoriesForManagers")]
        public async Task<IActionResult> GetAppraisalCategoriesForManagers()
        {
            try
            {
                return GetOk(_appService.GetAppraisalCategoriesForManagers());
            }
            catch (Exception e)
            {
                return await GetProblem(e);
            }
        }
        #endregion
    }
}
