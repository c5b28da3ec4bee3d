/*
 * Handles competency approval signatures: saving a signature, a search bound to the current user,
 * and two lookups for evaluation types and for competencies with their elements. Saving assigns
 * LogData and SendMailData on the injected service before SaveSignature, so that call runs with
 * the caller's audit and mail settings. The lookups pass their query values through unchanged.
 * Success returns GetOk, and any exception returns GetProblem.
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
using SharedKernel.Global.SendEmailSetting;

namespace API.AdditionalHR.Controllers.PMS.PerformanceSystem
{
    public class CompetencyApprovalSignatureController : DALTATOControllerBaseController
{
    private readonly ICompetencyApprovalSignatureAppService _appService;

    public CompetencyApprovalSignatureController(ICompetencyApprovalSignatureAppService appService, IConfiguration configuration, IIntegrationManagerForCore integrationManager)
        : base(configuration, integrationManager)
    {
        _appService = appService;
    }
        
    [DALTATOPermissionAction(new[] { 26135 })]
    [HttpPost]
    public async Task<IActionResult> Post([FromBody] CompetencyApprovalSaveDto value)
    {
        try
        {
            // Both properties must be set before SaveSignature, because that call receives the
            // logging and mail settings only through them.
            _appService.LogData = LogData.CreateLogData(IPAddress, ActionBy, MenuCode, WinUserName, IsAuditingDataEnabled);
            _appService.SendMailData = SendMailData.CreateFactory(IsSendMail, IsGeneralPassword);
            // The argument order is value, ActionDate, ActionBy, the reverse of the user-then-date
            // order used by the reference KPI save.
            _appService.SaveSignature(value, ActionDate, ActionBy);
            return GetOk(HttpStatusCode.OK);
        }
        catch (Exception ex)
        {
            return await GetProblem(ex);
        }
    }

    [DALTATOPermissionAction(new[] { 26134 })]
    [Route("GetCompetencyApprovalSearch")]
    [HttpPost]
    public async Task<IActionResult> GetCompetencyApprovalSearch(CompetencyApprovalSearchDto search)
    {
            
        try
        {
            // Overwrites any UserCode sent in the body, so the search always runs as the caller's
            // ActionBy.
            search.UserCode = ActionBy;
            var result = _appService.GetAllSearch(search);
            return GetOk(result);
        }
        catch (Exception ex)
        {
            return await GetProblem(ex);
        }
    }

    [Route("GetCompetencyEvaluationType")]
    [HttpGet]
    public async Task<IActionResult> GetCompetencyEvaluationType(int competencyApprovalSignCode)
    {
        try
        {
            // The route name and the service method differ: GetCompetencyEvaluationType calls
            // GetCompetencyType with the approval sign code.
            var result = _appService.GetCompetencyType(competencyApprovalSignCode);
            return GetOk(result);
        }
        catch (Exception ex)
        {
            return await GetProblem(ex);
        }
    }

    [Route("GetCompetenciesWithEmlement")]
    [HttpGet]
    public async Task<IActionResult> GetCompetenciesWithEmlement(int competencyApprovalCode, int competencySettingCode)
    {
        try
        {
            // Both codes come from the query string and are forwarded to the service as given.
            var result = _appService.GetCompetenciesWithEmlement(competencyApprovalCode, competencySettingCode);
            return GetOk(result);
        }
        catch (Exception ex)
        {
            return await GetProblem(ex);
        }
    }
    }
}
