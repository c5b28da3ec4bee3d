/*
 * Lists users for evaluation-stage responsibility and toggles that responsibility for a single
 * user, forwarding both actions to IResponsibleForEvaluationStagesAppService.
 */
#region

using BLL.Recruitment._IAppServices;
using Microsoft.AspNetCore.Mvc;
using Models.Recruitment;
using DALTATO.ApiCoreBase;
using DALTATO.Integration;
using SharedKernel.Global.Filters;

#endregion

namespace API.AdditionalHR.Controllers.Recruitment;

public class ResponsibleForEvaluationStagesController : DALTATOControllerBaseController
{
    private readonly IResponsibleForEvaluationStagesAppService _appService;

    public ResponsibleForEvaluationStagesController(IResponsibleForEvaluationStagesAppService appService,
        Microsoft.Extensions.Configuration.IConfiguration configuration,
        IIntegrationManagerForCore integrationManager) : base(configuration, integrationManager)
    {
        _appService = appService;
    }

    /// <summary>
    /// Get Users For Responsible Evaluation Stages
    /// </summary>
    [DALTATOPermissionAction(5167)]
    [HttpPost("GetAllSearch")]
    public async Task<IActionResult> GetAll(SecurityUserSearchDto search)
    {
        try
        {
            // The search is sent as a POST to the route GetAllSearch, even though the action
            // method is named GetAll.
            var result = _appService.GetAll(search);
            return GetOk(result);
        }
        catch (Exception exp)
        {
            var res = await GetProblem(exp);
            return res;
        }
    }

    /// <summary>
    /// Toggle Is Responsible For Evaluation Stages In Job
    /// </summary>
    [DALTATOPermissionAction(5168)]
    [HttpPut]
    public async Task<IActionResult> Put(ResponsibleForEvaluationStagesPutDto stagesPutDto)
    {
        try
        {
            // Log data is attached before the toggle so the change is recorded with this request's
            // details.
            _appService.LogData = DAL.Recruitment.LogData.CreateLogData(IPAddress, ActionBy, MenuCode,
                WinUserName, IsAuditingDataEnabled);

            // Only userCode and isChecked are read from the DTO. A null body would throw here,
            // inside the try, and so reach GetProblem.
            var res = _appService.ToggleUserEvaluationResponsibility(stagesPutDto.userCode, stagesPutDto.isChecked);
            // Returns the service's toggle result rather than echoing the input DTO.
            return GetOk(res);
        }
        catch (Exception exp)
        {
            var res = await GetProblem(exp);
            return res;
        }
    }
}
