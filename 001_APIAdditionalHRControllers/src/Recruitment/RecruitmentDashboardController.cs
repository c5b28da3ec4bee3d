/*
 * Backs the recruitment dashboard with read-only statistics and candidate lists. Each action
 * forwards its filters to IRecDashboardAppService and returns the typed list it gets back.
 * Dependencies arrive through a C# primary constructor: the service is captured as appService, and
 * the configuration and integration manager go to the base controller. Unlike the other
 * recruitment controllers, this one converts failures with SSTException.GetException rather than
 * the inherited GetProblem. Job-level statistics take the job code as a route segment, while the
 * candidate and stage queries read every filter from the query string.
 */
#region

using BLL.Recruitment._IAppServices;
using DAL.Recruitment.Models;
using Microsoft.AspNetCore.Mvc;
using Models.Recruitment;
using SharedKernel.Global.Exceptions;
using DALTATO.ApiCoreBase;
using DALTATO.Integration;

#endregion

namespace API.AdditionalHR.Controllers.Recruitment;

/// <summary>
/// appService is a primary-constructor parameter that the actions capture directly. There is no
/// separate readonly field, so the parameter could be reassigned inside the class.
/// </summary>
public class RecruitmentDashboardController(IRecDashboardAppService appService,
    Microsoft.Extensions.Configuration.IConfiguration configuration,
    IIntegrationManagerForCore integrationManagerForCore)
    : DALTATOControllerBaseController(configuration, integrationManagerForCore)
{
    /// <summary>
    /// The job code is part of the path, so a request must supply a segment, as in
    /// GetAcceptedAndRejectedStatistics/12, for this route to match. The nullable type does not
    /// make the segment optional.
    /// </summary>
    [HttpGet("GetAcceptedAndRejectedStatistics/{srchRecruitJobCode}")]
    public async Task<IActionResult> GetAcceptedAndRejectedStatistics(int? srchRecruitJobCode)
    {
        try
        {
            List<RecDashboardDto> result = appService.GetAcceptedAndRejectedStatistics(srchRecruitJobCode);
            return GetOk(result);
        }
        catch (Exception exp)
        {
            // GetException builds the error ObjectResult, and returning it keeps the same
            // IActionResult contract as the success path.
            Microsoft.AspNetCore.Mvc.ObjectResult result = await SSTException.GetException(exp);
            return result;
        }
    }

    /// <summary>
    /// Both filters are optional query values. For example, ?srchRecruitJobCode=3 with no stage
    /// code passes (3, null) to the service.
    /// </summary>
    [HttpGet("GetAcceptedAndRejectedInStageStatistics")]
    public async Task<IActionResult> GetAcceptedAndRejectedInStageStatistics([FromQuery] int? srchRecruitJobCode,
        [FromQuery] int? personalInterviewStagesCode)
    {
        try
        {
            List<RecDashboardDto> result =
                appService.GetAcceptedAndRejectedInStageStatistics(srchRecruitJobCode, personalInterviewStagesCode);
            return GetOk(result);
        }
        catch (Exception exp)
        {
            Microsoft.AspNetCore.Mvc.ObjectResult result = await SSTException.GetException(exp);

            return result;
        }
    }

    [HttpGet("GetHaveOfferStatistics/{srchRecruitJobCode}")]
    public async Task<IActionResult> GetHaveOfferStatistics(int? srchRecruitJobCode)
    {
        try
        {
            List<RecDashboardDto> result = appService.GetHaveOfferStatistics(srchRecruitJobCode);
            return GetOk(result);
        }
        catch (Exception exp)
        {
            Microsoft.AspNetCore.Mvc.ObjectResult result = await SSTException.GetException(exp);

            return result;
        }
    }

    [HttpGet("GetHiredStatistics/{srchRecruitJobCode}")]
    public async Task<IActionResult> GetHiredStatistics(int? srchRecruitJobCode)
    {
        try
        {
            List<RecDashboardDto> result = appService.GetHiredStatistics(srchRecruitJobCode);
            return GetOk(result);
        }
        catch (Exception exp)
        {
            Microsoft.AspNetCore.Mvc.ObjectResult result = await SSTException.GetException(exp);

            return result;
        }
    }

    /// <summary>
    /// srchFieldCode is a non-nullable int, while the job code may be null. Both are forwarded in
    /// that order.
    /// </summary>
    [HttpGet("GetCandidatesWithJobOffer")]
    public async Task<IActionResult> GetCandidatesWithJobOffer([FromQuery] int srchFieldCode,
        [FromQuery] int? srchRecruitJobCode)
    {
        try
        {
            List<RecruitJobCandidatesDto> result =
                appService.GetCandidatesWithJobOffer(srchFieldCode, srchRecruitJobCode);
            return GetOk(result);
        }
        catch (Exception exp)
        {
            Microsoft.AspNetCore.Mvc.ObjectResult result = await SSTException.GetException(exp);

            return result;
        }
    }

    [HttpGet("GetCandidateAcceptedAndRejectedInJobs")]
    public async Task<IActionResult> GetCandidateAcceptedAndRejectedInJobs([FromQuery] int srchFieldCode,
        [FromQuery] int? srchRecruitJobCode)
    {
        try
        {
            List<RecruitJobCandidatesDto> result =
                appService.GetCandidateAcceptedAndRejectedInJobs(srchFieldCode, srchRecruitJobCode);
            return GetOk(result);
        }
        catch (Exception exp)
        {
            Microsoft.AspNetCore.Mvc.ObjectResult result = await SSTException.GetException(exp);

            return result;
        }
    }

    [HttpGet("GetCandidatesHired")]
    public async Task<IActionResult> GetCandidatesHired([FromQuery] int srchFieldCode,
        [FromQuery] int? srchRecruitJobCode)
    {
        try
        {
            List<RecruitJobCandidatesDto> result = appService.GetCandidatesHired(srchFieldCode, srchRecruitJobCode);
            return GetOk(result);
        }
        catch (Exception exp)
        {
            Microsoft.AspNetCore.Mvc.ObjectResult result = await SSTException.GetException(exp);

            return result;
        }
    }

    [HttpGet("GetCandidateAcceptedAndRejectedInStage")]
    public async Task<IActionResult> GetCandidateAcceptedAndRejectedInStage([FromQuery] int srchFieldCode,
        [FromQuery] int? recruitJobCode, [FromQuery] int? personalInterviewStagesCode)
    {
        try
        {
            // This query names its job filter recruitJobCode rather than srchRecruitJobCode, and
            // it returns CandidateApplyingStagesModel items instead of RecruitJobCandidatesDto.
            List<CandidateApplyingStagesModel> result =
                appService.GetCandidateAcceptedAndRejectedInStage(srchFieldCode, recruitJobCode,
                    personalInterviewStagesCode);
            return GetOk(result);
        }
        catch (Exception exp)
        {
            Microsoft.AspNetCore.Mvc.ObjectResult result = await SSTException.GetException(exp);

            return result;
        }
    }
}
