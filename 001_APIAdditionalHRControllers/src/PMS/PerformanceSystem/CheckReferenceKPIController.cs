/*
 * Offers two endpoints for reference KPI checks: a bulk save and a search by an optional appraisal
 * setting code. The save assigns LogData on the injected service before calling it and passes
 * ActionBy and ActionDate as plain arguments instead of an audit DTO. Both endpoints return GetOk
 * on success and GetProblem on an exception.
 */
using BLL.PMS._IAppServices.PerformanceSystem;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Configuration;
using Models.PMS.PerformanceSystem;
using SharedKernel.Global.Filters;
using DALTATO.ApiCoreBase;
using DALTATO.Integration;
using System;
using System.Net;
using System.Threading.Tasks;
using System.Collections.Generic;
using DAL.PMS;
using SharedKernel.Global.Dto;
using SharedKernel.Global.SendEmailSetting;

namespace API.AdditionalHR.Controllers.PMS.PerformanceSystem
{
    public class CheckReferenceKPIController : DALTATOControllerBaseController
{
    private readonly ICheckReferenceKPIAppService _appService;

    public CheckReferenceKPIController(ICheckReferenceKPIAppService appService, IConfiguration configuration, IIntegrationManagerForCore integrationManager)
        : base(configuration, integrationManager)
    {
        _appService = appService;
    }

    
    [DALTATOPermissionAction(new[] { 26117 })]
    [HttpPost]
    public async Task<IActionResult> Post([FromBody] List<CheckReferenceKPIAddDto> referenceKPIAddList)
    {
        try
        {
            _appService.LogData = LogData.CreateLogData(IPAddress, ActionBy, MenuCode, WinUserName, IsAuditingDataEnabled);
            // The list from the body is forwarded whole; any handling of an empty list is left to
            // the service.
            _appService.SaveCheckReferenceKPI(referenceKPIAddList, ActionBy, ActionDate);
            return GetOk(HttpStatusCode.OK);
        }
        catch (Exception ex)
        {
            return await GetProblem(ex);
        }
    }

    
    [DALTATOPermissionAction(new[] { 26116 })]
    [Route("GetAllSearch")]
    [HttpGet]
    public async Task<IActionResult> GetAllSearch(int? appraisalSettingCode)
    {
        try
        {
            var result = _appService.GetAllSearch(appraisalSettingCode, ActionBy);
            return GetOk(result);
        }
        catch (Exception ex)
        {
            return await GetProblem(ex);
        }
    }
        

    }
}
