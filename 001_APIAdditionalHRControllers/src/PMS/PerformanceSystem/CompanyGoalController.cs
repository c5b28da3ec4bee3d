/*
 * Manages company goals through the injected ICompanyGoalAppService: get by id, edit, add, delete,
 * a criteria search and an unfiltered list. Put and Post take the same CompanyGoalDto and differ
 * only in the fill option stamped on its Audit and in the service method they call. Every write
 * assigns LogData on the service before calling it, while reads pass their arguments straight
 * through. Results are wrapped by GetOk and caught exceptions by GetProblem.
 */
using BLL.PMS._IAppServices.PerformanceSystem;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Configuration;
using Models.PMS.PerformanceSystem;
using SharedKernel.Global.Filters;
using DALTATO.ApiCoreBase;
using DALTATO.ExtensionMethods.Paging;
using DALTATO.Integration;
using System;
using System.Net;
using System.Threading.Tasks;
using DAL.PMS;

using System.Collections.Generic;
using SharedKernel.Global.Dto;


namespace API.AdditionalHR.Controllers.PMS.PerformanceSystem
{
    public class CompanyGoalController : DALTATOControllerBaseController
{
    private readonly ICompanyGoalAppService _appService;

    public CompanyGoalController(ICompanyGoalAppService appService, IConfiguration configuration, IIntegrationManagerForCore integrationManager)
        : base(configuration, integrationManager)
    {
        _appService = appService;
    }

    #region Get and Search

    [DALTATOPermissionAction(new[] { 26014 })]
    [HttpGet("{id}")]
    public async Task<IActionResult> Get(int id)
    {
        try
        {
            // Get and GetDetails both call GetById, under different permission codes.
            var result = _appService.GetById(id);
            return GetOk(result);
        }
        catch (Exception ex)
        {
            return await GetProblem(ex);
        }
    }

    [DALTATOPermissionAction(new[] { 26014 })]
    [HttpPut]
    public async Task<IActionResult> Put(CompanyGoalDto value)
    {
        // ModificationProperties tags the audit as an edit; it is stamped before the try, so an
        // exception while building it is not converted by GetProblem.
        value.Audit = CreateModifyDto.CreateFactory(ActionBy, ActionDate, SharedKernel.Global.FillOptions.ModificationProperties);

        try
        {
            _appService.LogData = LogData.CreateLogData(IPAddress, ActionBy, MenuCode, WinUserName, IsAuditingDataEnabled);
            _appService.Edit(value);
            return GetOk(HttpStatusCode.OK);
        }
        catch (Exception ex)
        {
            return await GetProblem(ex);
        }
    }
         

    [DALTATOPermissionAction(new[] { 26013 })]
    [HttpPost]
    public async Task<IActionResult> Post([FromBody] CompanyGoalDto value)
    {
        // CreationProperties tags the audit for a new record, the only difference in audit
        // handling from Put.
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

    [DALTATOPermissionAction(new[] { 26015 })]
    [HttpDelete("{id}")]
    public async Task<IActionResult> Delete(int id)
    {
        try
        {
            // Remove receives only the id, so the caller's identity reaches the service only
            // through this LogData.
            _appService.LogData = LogData.CreateLogData(IPAddress, ActionBy, MenuCode, WinUserName, IsAuditingDataEnabled);
            _appService.Remove(id);
            return GetOk(HttpStatusCode.OK);
        }
        catch (Exception ex)
        {
            return await GetProblem(ex);
        }
    }


    [DALTATOPermissionAction(new[] { 26012 })]
    [Route("GetCompanyGoalSearch")]
    [HttpPost]
    public async Task<IActionResult> GetCompanyGoalSearch(PerformanceCommonSearchDto search)
    {
        try
        {
            // Unlike the objective-approval search, no ActionBy is passed alongside the criteria.
            var result = _appService.GetAllSearch(search);
            return GetOk(result);
        }
        catch (Exception ex)
        {
            return await GetProblem(ex);
        }
    }
        
    /// <summary>
    /// Only this read endpoint and GetDetails lack the 26014 code that Get uses.
    /// </summary>
    [Route("GetCompanyGoalList")]
    [HttpGet]
    public async Task<IActionResult> GetCompanyGoalList()
    {
        try
        {
            // GetAll takes no filter argument, so whatever the service returns is sent back in one
            // response.
            var result = _appService.GetAll();
            return GetOk(result);
        }
        catch (Exception ex)
        {
            return await GetProblem(ex);
        }
    }
    #endregion

    [DALTATOPermissionAction(new[] { 26012 })]
    [HttpGet("GetDetails/{id}")]
    public async Task<IActionResult> GetDetails(int id)
    {
        try
        {
            // The same GetById call as Get, but under permission 26012 instead of 26014; 26012 is
            // also the code on GetCompanyGoalSearch.
            var result = _appService.GetById(id);

            return GetOk(result);
        }
        catch (Exception ex)
        {
            return await GetProblem(ex);
        }
    }

    }
}
