/*
 * Provides create, read, update and delete endpoints for survey categories over
 * ISurveyCategoryAppService. Every read is tagged with the SurveyCategory_GetAll permission and
 * returns the service result through GetOk. Writes stamp the DTO's Audit from the current user and
 * ActionDate, set the service's LogData, and then call the service. Post and Put share the
 * service's Save method and differ only in which audit fields are filled and which id is passed.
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
    public class SurveyCategoryController : DALTATOControllerBaseController
#pragma warning restore MA0048
    {
        private readonly ISurveyCategoryAppService _appService;
        public SurveyCategoryController(ISurveyCategoryAppService appService, IConfiguration configuration,  IIntegrationManagerForCore integrationManager) : base(configuration, integrationManager)
        {
            _appService = appService;
        }

        [HttpGet]
        [DALTATOPermissionAction([(int)AdditionalHRPermissions.SurveyCategory_GetAll])]
        public async Task<IActionResult> GetAll()
        {
            try
            {
                var Result = _appService.GetAll();
                return GetOk(Result);

            }
            catch (Exception exp)
            {
                return await SSTException.GetException(exp).ConfigureAwait(false);

            }
        }
        [HttpPost("GetAllSearch")]
        [DALTATOPermissionAction([(int)AdditionalHRPermissions.SurveyCategory_GetAll])]
        public async Task<IActionResult> GetAllSearch([FromBody] QuickSearchDto search)

        {
            try
            {
                // Search criteria come from the body, which is why this read is a POST rather than
                // a GET.
                var Result = _appService.GetAllSearch(search);
                return GetOk(Result);
            }
            catch (Exception exp)
            {
                return await SSTException.GetException(exp).ConfigureAwait(false);
            }

        }

        [HttpGet("{id}")]
        [DALTATOPermissionAction([(int)AdditionalHRPermissions.SurveyCategory_GetAll])]
        public async Task<IActionResult> GetById(int id)
        {
            try
            {
                // id comes from the route segment and is passed to the service unchanged.
                var Result = _appService.GetById(id);
                return GetOk(Result);
            }
            catch (Exception exp)
            {
                return await SSTException.GetException(exp).ConfigureAwait(false);

            }
        }


        [HttpPost]
        [DALTATOPermissionAction([(int)AdditionalHRPermissions.SurveyCategory_Post])]
        public async Task<IActionResult> Post(SurveyCategoryDto model)
        {
            // Creation fields are filled from the caller, replacing any Audit the client sent in
            // the body.
            model.Audit = SharedKernel.Global.Dto.CreateModifyDto.CreateFactory(ActionBy, ActionDate, FillOptions.CreationProperties);
            try
            {
                _appService.LogData = DAL.AdditionalHR.LogData.CreateLogData(IPAddress, ActionBy, MenuCode, WinUserName, IsAuditingDataEnabled);
                // Save gets 0 as the id here, whereas Put passes the route id; for example, PUT
                // .../7 calls Save(model, 7).
                var result = _appService.Save(model, 0);
                return GetOk(result);
            }
            catch (Exception exp)
            {
                return await SSTException.GetException(exp);
            }
        }

        [HttpPut("{id}")]
        [DALTATOPermissionAction([(int)AdditionalHRPermissions.SurveyCategory_Put])]
        public async Task<IActionResult> Put(SurveyCategoryDto model, int id)
        {
            model.Audit = SharedKernel.Global.Dto.CreateModifyDto.CreateFactory(ActionBy, ActionDate, FillOptions.ModificationProperties);
            try
            {
                _appService.LogData = DAL.AdditionalHR.LogData.CreateLogData(IPAddress, ActionBy, MenuCode, WinUserName, IsAuditingDataEnabled);
                // The route id, not a value inside the DTO, is the id that Save receives.
                var result = _appService.Save(model, id);
                return GetOk(result);
            }
            catch (Exception exp)
            {
                return await SSTException.GetException(exp);
            }
        }

        [HttpDelete("{id}")]
        [DALTATOPermissionAction([(int)AdditionalHRPermissions.SurveyCategory_Delete])]
        public async Task<IActionResult> Delete(int id)
        {
            try
            {
                // Delete has no DTO to stamp, so LogData is the only caller context the service
                // gets.
                _appService.LogData = DAL.AdditionalHR.LogData.CreateLogData(IPAddress, ActionBy, MenuCode, WinUserName, IsAuditingDataEnabled);
                var result = _appService.Delete(id);
                return GetOk(result);
            }
            catch (Exception exp)
            {
                return await SSTException.GetException(exp);
            }

        }

    }

}
