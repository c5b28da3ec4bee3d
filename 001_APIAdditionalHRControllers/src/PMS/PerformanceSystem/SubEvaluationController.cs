/*
 * Provides sub-evaluation endpoints. Get, Put, Post and Delete forward to
 * ISubEvaluationAppService, with writes stamping Audit and setting LogData first; a search and an
 * unfiltered list follow. Permission codes differ by action, except that Get and Put share 26063,
 * and GetSubEvaluationList carries none. Any exception becomes the awaited GetProblem response.
 */
using BLL.PMS._IAppServices.PerformanceSystem;
using DAL.PMS;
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

namespace API.AdditionalHR.Controllers.PMS.PerformanceSystem
{
	public class SubEvaluationController : DALTATOControllerBaseController
	{
		private readonly ISubEvaluationAppService _appService;
		public SubEvaluationController(ISubEvaluationAppService appService, IConfiguration configuration, IIntegrationManagerForCore integrationManager) : base(configuration, integrationManager)
		{
			_appService = appService;
		}

		[DALTATOPermissionAction(26063)]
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

		[DALTATOPermissionAction(26063)]
		[HttpPut]
		public async Task<IActionResult> Put(Models.PMS.PerformanceSystem.SubEvaluationDto value)
		{
			// The modification stamp is built before the try, so an exception here is not caught
			// by this action.
			value.Audit = CreateModifyDto.CreateFactory(ActionBy, ActionDate, FillOptions.ModificationProperties);
			try
			{
				_appService.LogData = LogData.CreateLogData(IPAddress, ActionBy, MenuCode, WinUserName, IsAuditingDataEnabled);
				_appService.Edit(value);
				return GetOk(HttpStatusCode.OK);
			}
			catch (Exception e)
			{
				return await GetProblem(e);
			}
		}

		[DALTATOPermissionAction(26062)]
		[HttpPost]
		public async Task<IActionResult> Post([FromBody] Models.PMS.PerformanceSystem.SubEvaluationDto value)
		{
			// CreationProperties distinguishes this stamp from Put's modification stamp.
			value.Audit = CreateModifyDto.CreateFactory(ActionBy, ActionDate, FillOptions.CreationProperties);
			try
			{
				_appService.LogData = LogData.CreateLogData(IPAddress, ActionBy, MenuCode, WinUserName, IsAuditingDataEnabled);
                
				// The response is only the OK status value; the added record is not returned.
				_appService.Add(value);
				return GetOk(HttpStatusCode.OK);
			}
			catch (Exception e)
			{
				return await GetProblem(e);
			}
		}

		[DALTATOPermissionAction(26064)]
		[HttpDelete("{id}")]
		public async Task<IActionResult> Delete(int id)
		{
			try
			{
				_appService.LogData = LogData.CreateLogData(IPAddress, ActionBy, MenuCode, WinUserName, IsAuditingDataEnabled);
				// Deletes by route id after LogData is set, so the removal call already has this
				// request's audit context.
				_appService.Remove(id);
				return GetOk(HttpStatusCode.OK);
			}
			catch (Exception e)
			{
				return await GetProblem(e);
			}
		}

        #region Search

        /// <summary>
        /// The QuickSearchDto is passed whole to GetAllSearch.
        /// </summary>
        [DALTATOPermissionAction(26061)]
		[Route("GetSubEvaluationSearch")]
		[HttpPost]
		public async Task<IActionResult> GetSubEvaluationSearch(QuickSearchDto search)
		{
			try
			{
				return GetOk(_appService.GetAllSearch(search));
			}
			catch (Exception e)
			{
				return await GetProblem(e);
			}
		}



        /// <summary>
        /// Has no permission attribute and returns GetAll without any filter.
        /// </summary>
        [HttpGet]
        [Route("GetSubEvaluationList")]
        public async Task<IActionResult> GetSubEvaluationList()
        {
            try
            {
                return GetOk(_appService.GetAll());
            }
            catch (Exception e)
            {
                return await GetProblem(e);
            }
        }
        #endregion
    }
}
