/*
 * Exposes HTTP endpoints for appraisal setting periods, each handing its input to the injected
 * IAppraisalSettingPeriodAppService and wrapping the result with GetOk, or a caught exception with
 * GetProblem. Put and Post first stamp an Audit on the incoming DTO from the base controller's
 * ActionBy and ActionDate. Put, Post and Delete then assign LogData on the service before calling
 * it, so the service holds the caller's audit context during that call. The grid and save-period
 * lookups are keyed by appraisalSettingCode rather than by a period id.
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
using DAL.PMS;
using SharedKernel.Global.Dto;


namespace API.AdditionalHR.Controllers.PMS.PerformanceSystem
{
    public class AppraisalSettingPeriodController : DALTATOControllerBaseController
    {
    /// <summary>
    /// Injected application service that every endpoint calls; Put, Post and Delete assign its
    /// LogData property before each call.
    /// </summary>
    private readonly IAppraisalSettingPeriodAppService _appService;

    public AppraisalSettingPeriodController(IAppraisalSettingPeriodAppService appService, IConfiguration configuration, IIntegrationManagerForCore integrationManager)
        : base(configuration, integrationManager)
    {
        _appService = appService;
    }

    #region Get and Search

    [DALTATOPermissionAction(new[] { 26082 })]
    [HttpGet("{id}")]
    public async Task<IActionResult> Get(int id)
    {
        try
        {
            // The service call is synchronous; only the error path awaits, through GetProblem.
            var result = _appService.GetById(id);
            return GetOk(result);
        }
        catch (Exception ex)
        {
            return await GetProblem(ex);
        }
    }

    [DALTATOPermissionAction(new[] { 26082 })]
    [HttpPut]
    public async Task<IActionResult> Put(AppraisalSettingPeriodEditDto value)
    {
        // Built before the try, so an exception here is not converted by GetProblem;
        // ModificationProperties tags this audit as an edit, whereas Post uses CreationProperties.
        value.Audit = CreateModifyDto.CreateFactory(ActionBy, ActionDate, SharedKernel.Global.FillOptions.ModificationProperties);

        try
        {
            // Assigned before Edit because the caller's IP, user, menu code, Windows user name and
            // auditing flag reach the service only through this property, not as arguments.
            _appService.LogData = LogData.CreateLogData(IPAddress, ActionBy, MenuCode, WinUserName, IsAuditingDataEnabled);
            _appService.Edit(value);
            return GetOk(HttpStatusCode.OK);
        }
        catch (Exception ex)
        {
            return await GetProblem(ex);
        }
    }

    [DALTATOPermissionAction(new[] { 26081 })]
    [HttpPost]
    public async Task<IActionResult> Post([FromBody] AppraisalSettingPeriodAddDto value)
    {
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

    [DALTATOPermissionAction(new[] { 26083 })]
    [HttpDelete("{id}")]
    public async Task<IActionResult> Delete(int id)
    {
        try
        {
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

    /// <summary>
    /// Shares permission 26080 with GetDetails, while Get and Put share 26082.
    /// </summary>
    [DALTATOPermissionAction(new[] { 26080 })]
    [Route("GetAppraisalSettingPeriodGrid")]
    [HttpGet]
    public async Task<IActionResult> GetAppraisalSettingPeriodGrid(int appraisalSettingCode)
    {
        try
        {
            // The code comes from the query string and is passed through unchanged.
            var result = _appService.GetAppraisalSettingPeriodGrid(appraisalSettingCode);
            return GetOk(result);
        }
        catch (Exception ex)
        {
            return await GetProblem(ex);
        }
    }

    [DALTATOPermissionAction(new[] { 26080 })]
    [HttpGet("GetDetails/{id}")]
    public async Task<IActionResult> GetDetails(int id)
    {
        try
        {
            // Uses GetDetailById, a different service method from the GetById behind Get, for the
            // same kind of id.
            var result = _appService.GetDetailById(id);

            return GetOk(result);
        }
        catch (Exception ex)
        {
            return await GetProblem(ex);
        }
    }

    [Route("GetAppraisalSettingDetailsForSavePeriod")]
    [HttpGet]
    public async Task<IActionResult> GetAppraisalSettingDetailsForSavePeriod(int appraisalSettingCode)
    {
        try
        {
            // Reads setting details by appraisalSettingCode, the same key the grid endpoint uses.
            var result = _appService.GetAppraisalSettingDetailsForSavePeriod(appraisalSettingCode);
            return GetOk(result);
        }
        catch (Exception ex)
        {
            return await GetProblem(ex);
        }
    }
}
}
