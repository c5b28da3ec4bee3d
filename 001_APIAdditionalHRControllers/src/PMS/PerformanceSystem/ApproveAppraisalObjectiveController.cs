/*
 * Serves the approval flow for appraisal objectives: a search that passes the caller to the
 * service, a lookup by goal-objective code, single and batch approval, and saving goal weights.
 * Each write builds a CreationDto from ActionBy and ActionDate and assigns LogData on the injected
 * service. The approval endpoints also assign SendMailData from IsSendMail and IsGeneralPassword.
 * These properties must be set before the service call, because that call receives them only
 * through the properties and not as arguments. Exceptions from the service become responses
 * through GetProblem.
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
using SharedKernel.Global.Dto;
using DAL.PMS;
using SharedKernel.Global.SendEmailSetting;
using System.Collections.Generic;

namespace API.AdditionalHR.Controllers.PMS.PerformanceSystem
{
    public class ApproveAppraisalObjectiveController : DALTATOControllerBaseController
    {
    private readonly IApproveAppraisalObjectiveAppService _appService;

    public ApproveAppraisalObjectiveController(IApproveAppraisalObjectiveAppService appService, IConfiguration configuration, IIntegrationManagerForCore integrationManager)
        : base(configuration, integrationManager)
    {
        _appService = appService;
    }

    

    [DALTATOPermissionAction(new[] { 26101 })]
    [Route("GetApproveAppraisalObjectiveSearch")]
    [HttpPost]
    public async Task<IActionResult> GetApproveAppraisalObjectiveSearch(PerformanceCommonSearchDto search)
    {
        try
        {
            // The caller's ActionBy goes to the service as a separate argument, not inside the
            // search DTO.
            var result = _appService.GetAllSearch(search, ActionBy);
            return GetOk(result);
        }
        catch (Exception ex)
        {
            return await GetProblem(ex);
        }
    }
       
    [DALTATOPermissionAction(new[] { 26102 })]
    [HttpGet("GetByAppraisalGoalObjectiveCode")]
    public async Task<IActionResult> GetByAppraisalGoalObjectiveCode(int appraisalGoalObjectiveCode)
    {
        try
        {
            // The query parameter appraisalGoalObjectiveCode is handed to GetById as its id.
            var result = _appService.GetById(appraisalGoalObjectiveCode);
            return GetOk(result);
        }
        catch (Exception ex)
        {
            return await GetProblem(ex);
        }
    }

    [DALTATOPermissionAction(new[] { 26102 })]
    [HttpPost("ApproveAppraisalObjectiveDetail")]
    public async Task<IActionResult> ApproveAppraisalObjectiveDetail(ApproveAppraisalObjectiveDetailDto approveObjectiveDetail)
    {
        // Created before the try, unlike in SaveWeightForGoal; CreationDto carries only user and
        // time, with no fill-options flag like the CreateModifyDto used by other controllers.
        var creationDto = CreationDto.CreateFactory(ActionBy, ActionDate);

        try
        {
            _appService.LogData = LogData.CreateLogData(IPAddress, ActionBy, MenuCode, WinUserName, IsAuditingDataEnabled);
            // Approvals carry mail settings as well as log data; SaveWeightForGoal assigns LogData
            // only.
            _appService.SendMailData = SendMailData.CreateFactory(IsSendMail, IsGeneralPassword);

            _appService.ApproveAppraisalObjectiveDetail(approveObjectiveDetail, creationDto);

            return GetOk(HttpStatusCode.OK);
        }
        catch (Exception ex)
        {
            return await GetProblem(ex);
        }

    }

    [DALTATOPermissionAction(new[] { 26102 })]
    [HttpPost("ApproveAppraisalObjectiveDetailList")]
    public async Task<IActionResult> ApproveAppraisalObjectiveDetailList(List<ApproveAppraisalObjectiveDetailDto> approveObjectiveDetail)
    {
        var creationDto = CreationDto.CreateFactory(ActionBy, ActionDate);

        try
        {
            _appService.LogData = LogData.CreateLogData(IPAddress, ActionBy, MenuCode, WinUserName, IsAuditingDataEnabled);
            _appService.SendMailData = SendMailData.CreateFactory(IsSendMail, IsGeneralPassword);

            // The whole list goes to the service in one call with a single CreationDto, so every
            // item is recorded with the same user and timestamp.
            _appService.ApproveAppraisalObjectiveDetailList(approveObjectiveDetail, creationDto);

            return GetOk(HttpStatusCode.OK);
        }
        catch (Exception ex)
        {
            return await GetProblem(ex);
        }

    }

    [DALTATOPermissionAction(new[] { 26102 })]
    [HttpPost("SaveWeightForGoal")]
    public async Task<IActionResult> SaveWeightForGoal(List<ApproveAppraisalObjectiveSaveWeightDto> approveObjectiveDetailList)
    {
        try
        {
            // Built inside the try here, so an exception while creating it still ends in a
            // GetProblem response.
            var creationDto = CreationDto.CreateFactory(ActionBy, ActionDate);
            _appService.LogData = LogData.CreateLogData(IPAddress, ActionBy, MenuCode, WinUserName, IsAuditingDataEnabled);

            // The list is passed whole; its items are not checked or filtered here.
            _appService.SaveWeightForGoal(approveObjectiveDetailList, creationDto);

            return GetOk(HttpStatusCode.OK);
        }
        catch (Exception ex)
        {
            return await GetProblem(ex);
        }
        
    }
}
}
