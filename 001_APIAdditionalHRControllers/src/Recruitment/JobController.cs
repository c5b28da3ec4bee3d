/*
 * Serves HTTP endpoints for recruitment positions by passing requests to IJobAppService: a quick
 * search that returns one page of PositionDto, a lookup by id, an edit that returns the stored
 * position code, and an unfiltered position list. Each action calls the service synchronously
 * inside a try block and wraps the result with the base class's GetOk. The only awaited call is
 * SSTException.GetException, which turns any exception into the response. Before the edit, the
 * controller attaches audit LogData, built from the base controller's request context, to the
 * service.
 */
using Microsoft.AspNetCore.Mvc;
using BLL.Recruitment._IAppServices;
using DAL.Recruitment;
using Microsoft.Extensions.Configuration;
using SharedKernel.Global.Dto;
using SharedKernel.Global.Exceptions;
using SharedKernel.Global.Filters;
using DALTATO.ApiCoreBase;
using DALTATO.ExtensionMethods.Paging;
using DALTATO.Integration;
using System.Threading.Tasks;

namespace API.AdditionalHR.Controllers.Recruitment;

/// <summary>
/// The primary constructor keeps the service in a field and passes the configuration and
/// integration manager to the base controller, which supplies ActionBy, IPAddress, MenuCode and the
/// other request values used below.
/// </summary>
public class JobController(IJobAppService appService, IIntegrationManagerForCore integrationManagerForCore, IConfiguration configuration) : DALTATOControllerBaseController(configuration, integrationManagerForCore)
{
    private readonly IJobAppService _appService = appService;

    [HttpPost("GetAllSearch")]
    [DALTATOPermissionAction(5009)]
    public async Task<IActionResult> GetAll(QuickSearchDto quickSearch)
    {
        try
        {
            // The service builds the page from the QuickSearchDto, and the controller only wraps
            // the PagingResult it gets back.
            PagingResult<Models.Recruitment.PositionDto> result = _appService.GetAll(quickSearch);
            return GetOk(result);
        }
        catch (System.Exception ex)
        {
            // Errors go through SSTException here, while the other recruitment controllers
            // use GetProblem.
            return await SSTException.GetException(ex);
        }
    }

    [HttpGet("{id}")]
    [DALTATOPermissionAction(5009)]
    public async Task<IActionResult> GetById(string id)
    {
        try
        {
            // The id stays a string end to end, while the sibling recruitment controllers take int
            // ids.
            Models.Recruitment.PositionDto result = _appService.GetById(id);
            return GetOk(result);
        }
        catch (System.Exception ex)
        {
            return await SSTException.GetException(ex);
        }
    }

    [HttpPut]
    [DALTATOPermissionAction(5010)]
    public async Task<IActionResult> Put([FromBody] Models.Recruitment.PositionDto positionDto)
    {
        try
        {
            // LogData is set on the service before Edit so the edit runs with this request's audit
            // context (IP, user, menu, Windows user, auditing flag).
            _appService.LogData = DAL.Recruitment.LogData.CreateLogData(IPAddress, ActionBy, MenuCode, WinUserName, IsAuditingDataEnabled);
            // ActionBy is also passed directly, and the int position code that Edit returns is the
            // whole response payload.
            int positionCode = _appService.Edit(positionDto, ActionBy);
            return GetOk(positionCode);
        }
        catch (System.Exception ex)
        {
            return await SSTException.GetException(ex);
        }
    }

    [HttpGet("GetAllPosition")]
    public async Task<IActionResult> GetAllPosition()
    {
        try
        {
            var result = _appService.GetAllPosition();
            return GetOk(result);
        }
        catch (System.Exception ex)
        {
            return await SSTException.GetException(ex);
        }
    }
}
