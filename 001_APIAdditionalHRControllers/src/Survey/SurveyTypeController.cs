/*
 * Exposes create, read, update and delete endpoints for survey types over ISurveyTypeAppService,
 * plus a list of types that have no categories. Reads go straight to the service and return
 * through GetOk. Writes stamp the DTO's Audit, set LogData on the service, and then call Save or
 * Delete. Post and Put both use Save, passing 0 or the route id respectively.
 */
using SharedKernel.Global;
using BLL.AdditionalHR.IAppSerivce.Survey;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Configuration;
using Models.AdditionalHR.Survey;
using SharedKernel.Global.Dto;
using SharedKernel.Global.Exceptions;
using SharedKernel.Global.Filters;
using DALTATO.ApiCoreBase;
using DALTATO.Integration;

namespace API.AdditionalHR.Controllers.Survey
{
#pragma warning disable MA0048
	public class SurveyTypeController : DALTATOControllerBaseController
#pragma warning restore MA0048
	{
		/// <summary>
		/// Every write reassigns LogData on this instance before calling it, so no write reuses an
		/// earlier call's audit context.
		/// </summary>
		private readonly ISurveyTypeAppService _surveyTypeAppService;
		public SurveyTypeController(ISurveyTypeAppService surveyTypeAppService, IConfiguration configuration, IIntegrationManagerForCore integrationManagerForCore) : base(configuration, integrationManagerForCore)
		{
			_surveyTypeAppService = surveyTypeAppService;
		}

		[HttpGet]
		[DALTATOPermissionAction([(int)AdditionalHRPermissions.SurveyType_GetAll])]
		public async Task<IActionResult> GetAll()
		{
			try
			{
				var Result = _surveyTypeAppService.GetAll();
				return GetOk(Result);
			}
			catch (Exception exp)
			{
				return await SSTException.GetException(exp);
			}
		}
		[HttpPost("GetAllSearch")]
		[DALTATOPermissionAction([(int)AdditionalHRPermissions.SurveyType_GetAll])]
		public async Task<IActionResult> GetAllSearch([FromBody] QuickSearchDto search)
		{
			try
			{
				var Result = _surveyTypeAppService.GetAllSearch(search);
				return GetOk(Result);
			}
			catch (Exception exp)
			{
				return await SSTException.GetException(exp);
			}

		}

		[HttpGet("{id}")]
		[DALTATOPermissionAction([(int)AdditionalHRPermissions.SurveyType_GetAll])]
		public async Task<IActionResult> GetById(int id)
		{
			try
			{
				var Result = _surveyTypeAppService.GetById(id);
				return GetOk(Result);
			}
			catch (Exception exp)
			{
				return await SSTException.GetException(exp);
			}
		}


		[HttpPost]
		[DALTATOPermissionAction([(int)AdditionalHRPermissions.SurveyType_Post])]
		public async Task<IActionResult> Post(SurveyTypeDto model)
		{
			// Creation audit fields are filled from ActionBy and ActionDate, overwriting any Audit
			// in the posted body.
			model.Audit = SharedKernel.Global.Dto.CreateModifyDto.CreateFactory(ActionBy, ActionDate, FillOptions.CreationProperties);
			try
			{
				_surveyTypeAppService.LogData = DAL.AdditionalHR.LogData.CreateLogData(IPAddress, ActionBy, MenuCode, WinUserName, IsAuditingDataEnabled);
				// 0 is passed as the id, whereas Put passes the route id; for example, PUT .../3
				// calls Save(model, 3).
				var result = _surveyTypeAppService.Save(model,0);
				return GetOk(result);
			}
			catch (Exception exp)
			{
				return await SSTException.GetException(exp);
			}
		}

		[HttpPut("{id}")]
		[DALTATOPermissionAction([(int)AdditionalHRPermissions.SurveyType_Put])]
		public async Task<IActionResult> Put(SurveyTypeDto model, int id)
		{
			// Modification fields are stamped instead of creation fields, so the update records
			// who changed the type and when.
			model.Audit = SharedKernel.Global.Dto.CreateModifyDto.CreateFactory(ActionBy, ActionDate, FillOptions.ModificationProperties);
			try
			{
				_surveyTypeAppService.LogData = DAL.AdditionalHR.LogData.CreateLogData(IPAddress, ActionBy, MenuCode, WinUserName, IsAuditingDataEnabled);
				var result = _surveyTypeAppService.Save(model,id);
				return GetOk(result);
			}
			catch (Exception exp)
			{
				return await SSTException.GetException(exp);
			}
		}

		[HttpDelete("{id}")]
		[DALTATOPermissionAction([(int)AdditionalHRPermissions.SurveyType_Delete])]
		public async Task<IActionResult> Delete(int id)
		{
			try
			{
				// LogData must be set before Delete, since the service reads it during the call.
				_surveyTypeAppService.LogData = DAL.AdditionalHR.LogData.CreateLogData(IPAddress, ActionBy, MenuCode, WinUserName, IsAuditingDataEnabled);
				var result = _surveyTypeAppService.Delete(id);
				return GetOk(result);
			}
			catch (Exception exp)
			{
				return await SSTException.GetException(exp);
			}

		}

		[HttpGet("GetSurveyTypesWithoutCategories")]
		public async Task<IActionResult> GetSurveyTypesWithoutCategories()
		{
			try
			{
				// Takes no input; which types count as lacking categories is decided by the
				// service.
				var Result = _surveyTypeAppService.GetSurveyTypesWithoutCategories();
				return GetOk(Result);

			}
			catch (Exception exp)
			{
				return await SSTException.GetException(exp).ConfigureAwait(false);

			}

		}

	}

}
