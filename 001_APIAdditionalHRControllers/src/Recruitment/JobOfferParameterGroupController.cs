/*
 * Serves CRUD and search endpoints for job offer parameter groups through
 * IJobOfferParameterGroupService. This follows the same pattern as the parameter controller,
 * except that audit fields are filled through CreateModifyDto.CreateFactory. The factory picks the
 * creation or modification properties, and the result is stored in the DTO's Audit property.
 * Writes attach LogData to the service and then call Save, with 0 as the key for Post and the
 * route id for Put. Exceptions inside the try blocks go to GetProblem.
 */
using Microsoft.AspNetCore.Mvc;
using BLL.Recruitment._IAppServices;
using DAL.Recruitment;
using Microsoft.Extensions.Configuration;
using SharedKernel.Global.Dto;
using SharedKernel.Global.Exceptions;
using SharedKernel.Global.Filters;
using DALTATO.ApiCoreBase;
using DALTATO.Integration;
using Models.Recruitment;
using System.Collections.Generic;
using System.Net;
using System.Threading.Tasks;
using SharedKernel.Global;

namespace API.AdditionalHR.Controllers.Recruitment;
public class JobOfferParameterGroupController : DALTATOControllerBaseController
{
    private readonly IJobOfferParameterGroupService _appService;

    public JobOfferParameterGroupController(IJobOfferParameterGroupService appService, IConfiguration configuration,
               IIntegrationManagerForCore integrationManager) : base(configuration, integrationManager)
    {

        _appService = appService;
    }

    [HttpGet]
    public async Task<IActionResult> GetJobOfferParameterGroup()
    {
        try
        {
            IList<JobOfferParameterGroupDto> result = _appService.GetAll();
            return GetOk(result);
        }
        catch (System.Exception ex)
        {
            return await GetProblem(ex);
        }
    }

    [DALTATOPermissionAction(5125)]
    [HttpGet("{id}")]
    public async Task<IActionResult> Get(int id)
    {
        try
        {
            var result = _appService.GetById(id);
            return GetOk(result);
        }
        catch (System.Exception ex)
        {
            return await GetProblem(ex);
        }
    }

    [DALTATOPermissionAction(5125)]
    [HttpPut("{id}")]
    public async Task<IActionResult> Put(int id, JobOfferParameterGroupDto value)
    {
        // The Audit is built before the try block, so an exception thrown here is not turned into
        // a GetProblem result. FillOptions.ModificationProperties fills only the modification
        // fields.
        value.Audit = CreateModifyDto.CreateFactory(ActionBy, ActionDate, FillOptions.ModificationProperties);
        try
        {
            // LogData is set before Save so the group save is audited with this request's context.
            _appService.LogData = DAL.Recruitment.LogData.CreateLogData(IPAddress, ActionBy, MenuCode, WinUserName, IsAuditingDataEnabled);            
            // The route id is the key, and the response echoes the DTO with the Audit set above.
            _appService.Save(value, id);
            return GetOk(value);

        }
        catch (System.Exception ex)
        {
            return await GetProblem(ex);
        }
    }

    [DALTATOPermissionAction(5124)]
    [HttpPost]
    public async Task<IActionResult> Post([FromBody] JobOfferParameterGroupDto value)
    {
        // FillOptions.CreationProperties fills the creation fields. Like the Put path, this runs
        // outside the try block.
        value.Audit = CreateModifyDto.CreateFactory(ActionBy, ActionDate, FillOptions.CreationProperties);
        try
        {
            _appService.LogData = DAL.Recruitment.LogData.CreateLogData(IPAddress, ActionBy, MenuCode, WinUserName, IsAuditingDataEnabled);
            // 0 is the key here, where Put passes the route id.
            _appService.Save(value, 0);
            return GetOk(value);
        }
        catch (System.Exception ex)
        {
            return await GetProblem(ex);
        }
    }

    [DALTATOPermissionAction(5126)]
    [HttpDelete("{id}")]
    public async Task<IActionResult> Delete(int id)
    {
        try
        {
            // The audit context is attached before Remove, just as for saves.
            _appService.LogData = DAL.Recruitment.LogData.CreateLogData(IPAddress, ActionBy, MenuCode, WinUserName, IsAuditingDataEnabled);
            _appService.Remove(id);
            return GetOk(HttpStatusCode.OK);
        }
        catch (System.Exception ex)
        {
            return await GetProblem(ex);
        }
    }

    [DALTATOPermissionAction(5123)]
    [Route("GetJobOfferParameterGroupSearch")]
    [HttpPost]
    public async Task<IActionResult> GetJobOfferParameterGroupSearch(QuickSearchDto search)
    {
        try
        {
            // The service filters with the quick-search DTO under permission 5123, while the
            // unfiltered GetAll has no permission attribute.
            var result = _appService.GetAllSearch(search);
            return GetOk(result);
        }
        catch (System.Exception ex)
        {
            return await GetProblem(ex);
        }
    }
}
