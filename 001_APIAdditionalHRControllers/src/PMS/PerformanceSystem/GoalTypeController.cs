/*
 * Routes goal-type requests to IGoalTypeAppService, returning its result through GetOk and
 * converting any exception with GetProblem. Put and Post stamp the DTO's Audit before anything
 * else. Every write then sets the service's LogData from the caller's details before calling Add,
 * Edit or Remove. Reads go straight to the service. Search here takes a QuickSearchDto rather than
 * the PerformanceCommonSearchDto used by the other performance controllers, and there is no
 * GetDetails action.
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
    public class GoalTypeController : DALTATOControllerBaseController
    {
        #region Fields: 
        /// <summary>
        /// Shared by all actions; write actions overwrite its LogData just before each Add, Edit or
        /// Remove call.
        /// </summary>
        private readonly IGoalTypeAppService _appService;
        #endregion


        #region Constructors: 
        public GoalTypeController(IGoalTypeAppService appService, IConfiguration configuration, IIntegrationManagerForCore integrationManager) : base(configuration, integrationManager)
        {
            _appService = appService;
        }
        #endregion


        #region CRUD: C -> Crete, R -> Read, U -> Update, D -> Delete
        // GET api/GoalType/5
        [DALTATOPermissionAction(PMSPermision.GoalType_Update)]
        [HttpGet("{id}")]
        public async Task<IActionResult> Get(int id)
        {
            try
            {
                // The only single-record read in this controller, and it requires the Update
                // permission rather than Screen.
                var model = _appService.GetById(id);
                return GetOk(model);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

        // PUT api/GoalType
        [DALTATOPermissionAction(PMSPermision.GoalType_Update)]
        [HttpPut]
        public async Task<IActionResult> Put(GoalTypeDto value)
        {
            // Built before the try, so a failure here bypasses GetProblem; ModificationProperties
            // is passed here, where Post passes CreationProperties.
            value.Audit = CreateModifyDto.CreateFactory(ActionBy, ActionDate, SharedKernel.Global.FillOptions.ModificationProperties);
            try
            {
                // Must come before Edit so the service holds this request's caller details while
                // the edit runs.
                _appService.LogData = LogData.CreateLogData(IPAddress, ActionBy, MenuCode, WinUserName, IsAuditingDataEnabled);
                _appService.Edit(value);
                // Returns the HttpStatusCode.OK value as the payload rather than the saved goal
                // type.
                return GetOk(HttpStatusCode.OK);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

        // POST api/GoalType
        [DALTATOPermissionAction(PMSPermision.GoalType_Create)]
        [HttpPost]
        public async Task<IActionResult> Post([FromBody] GoalTypeDto value)
        {
            // Post binds value with an explicit FromBody, while Put relies on default binding;
            // both stamp Audit outside the try.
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

        // DELETE api/GoalType/5
        [DALTATOPermissionAction(PMSPermision.GoalType_Delete)]
        [HttpDelete("{id}")]
        public async Task<IActionResult> Delete(int id)
        {
            try
            {
                // Delete carries only the id, so this LogData is the caller context this action
                // hands over for the removal.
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


        [DALTATOPermissionAction(PMSPermision.GoalType_Screen)]
        [Route("GetGoalTypeSearch")]
        [HttpPost]
        public async Task<IActionResult> GetGoalTypeSearch(QuickSearchDto search)
        {
            try
            {
                // QuickSearchDto drives the query, and the result is one page of GoalTypeGridDto
                // rows inside a PagingResult.
                PagingResult<GoalTypeGridDto> searchResult = _appService.GetAllSearch(search);
                return GetOk(searchResult);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

        [Route("GetGoalTypeList")]
        [HttpGet]
        public async Task<IActionResult> GetGoalTypeList()
        {
            try
            {
                // No permission attribute guards this action; it returns every goal type from
                // GetAll, unpaged.
                var list = _appService.GetAll();
                return GetOk(list);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }
    }
}
