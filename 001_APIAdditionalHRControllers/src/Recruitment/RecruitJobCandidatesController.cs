/*
 * Exposes candidate-review endpoints for recruitment jobs under the RecruitJobCandidates route:
 * listing and searching candidates, reading a candidate's details, questions, answers and names,
 * saving evaluation statuses and sending evaluation emails. Each action passes its inputs to the
 * injected service and wraps the result, and every exception becomes GetProblem's response.
 * [ApiController] binds complex parameters from the body and rejects invalid models before an
 * action runs. Only the evaluation-status save sets LogData on the service, and it must do so
 * before the update call.
 */
#region

using BLL.Recruitment._IAppServices;
using DAL.Recruitment.Models;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Configuration;
using Models.Recruitment;
using SharedKernel.Global.Filters;
using DALTATO.ApiCoreBase;
using DALTATO.ExtensionMethods.Paging;

#endregion

namespace API.AdditionalHR.Controllers.Recruitment;

[Route("[controller]")]
[ApiController]
public class RecruitJobCandidatesController : DALTATOControllerBaseController
{
    private readonly IRecruitJobCandidatesServices _appService;

    public RecruitJobCandidatesController(IRecruitJobCandidatesServices appService, IConfiguration configuration, DALTATO.Integration.IIntegrationManagerForCore integrationManager)
        : base(configuration, integrationManager)
    {
        _appService = appService;
    }

    [HttpGet]
    public async Task<IActionResult> GetCandidates()
    {
        try
        {
            var lst = _appService.GetAll();
            return GetOk(lst);
        }
        catch (Exception ex)
        {
            return await GetProblem(ex);
        }
    }

    /// <summary>
    /// The search DTO has no source attribute, so [ApiController] binds it from the request body.
    /// </summary>
    [DALTATOPermissionAction(5054)]
    [Route("Candidates_Read")]
    [HttpPost]
    public async Task<IActionResult> Candidates_Read(RecruitJobCandidatesSearchDto search)
    {
        try
        {
            var output = _appService.GetCandidates(search);
            return GetOk(output);
        }
        catch (Exception ex)
        {
            return await GetProblem(ex);
        }
    }

    /// <summary>
    /// The id is not in the template, so it comes from the query string, e.g.
    /// GetCandidateDetails?id=7.
    /// </summary>
    [Route("GetCandidateDetails")]
    [HttpGet]
    public async Task<IActionResult> Get(int id)
    {
        try
        {
            var model = _appService.GetCandidateDetails(id);

            return GetOk(model);
        }
        catch (Exception ex)
        {
            return await GetProblem(ex);
        }
    }

    [DALTATOPermissionAction(5056)]
    [HttpPost]
    public async Task<IActionResult> Post([FromBody] List<ApplyForJobDto> values)
    {
        try
        {
            _appService.LogData = DAL.Recruitment.LogData.CreateLogData(IPAddress, ActionBy, MenuCode, WinUserName, IsAuditingDataEnabled);

            // Current UTC time goes through GetClientDateTime once, and that same value is then
            // converted to Hijri, so both dates given to the update describe the same moment.
            var clientDate = GetClientDateTime(DateTime.UtcNow);
            // ActionBy is passed explicitly here as well as inside LogData.
            _appService.UpdateEvaluationStatus(values, clientDate, DALTATO.DateUtilities.DateTimeUtilities.ConvertDateToHijri(clientDate), ActionBy);

            // Returns the submitted list, not a result from the service.
            return GetOk(values);
        }
        catch (Exception ex)
        {
            return await GetProblem(ex);
        }
    }

    [HttpGet("GetMaxTotalGrade")]
    
    public async Task<IActionResult> GetMaxTotalGrade(int recruitJobCode)
    {
        try
        {
            var totalGrade = _appService.GetMaxTotalGrade(recruitJobCode);
            // Reads .Value before responding; if that access throws, the catch turns it into a
            // problem response like any other failure.
            return (GetOk(totalGrade.Value));
        }
        catch (Exception ex)
        {
            return await GetProblem(ex);
        }
    }
    
    
    [HttpGet("GetLstRecruitJobQuestion")]
    public async Task<IActionResult> GetLstRecruitJobQuestion(int recruitJobCode)
    {
        try
        {
            var lstRecruitJobQuestion = _appService.GetLstRecruitJobQuestion(recruitJobCode);
            return GetOk(lstRecruitJobQuestion);
        }
        catch (Exception ex)
        {
            return await GetProblem(ex);
        }
    }
    
    
    /// <summary>
    /// Both codes come from the query string and reach the service in the same order;
    /// CandidateQuestionAnswer below takes the identical pair.
    /// </summary>
    [HttpGet("GetLstRecruitJobAnswer")]
    public async Task<IActionResult> GetLstRecruitJobAnswer(int foreignerUserCode ,int recruitJobCode)
    {
        try
        {
            var lstRecruitJobAnswer = _appService.GetLstRecruitJobAnswer(foreignerUserCode,recruitJobCode);
            return GetOk(lstRecruitJobAnswer);
        }
        catch (Exception ex)
        {
            return await GetProblem(ex);
        }
    }
    

    [HttpGet("CandidateQuestionAnswer")]
    public async Task<IActionResult> CandidateQuestionAnswer(int foreignerUserCode ,int recruitJobCode)
    {
        try
        {
            var responseRecruitJobAnswer = _appService.CandidateQuestionAnswer(foreignerUserCode,recruitJobCode);
            return GetOk(responseRecruitJobAnswer);
        }
        catch (Exception ex)
        {
            return await GetProblem(ex);
        }
    }    

    [HttpGet("GetJobName")]
    public async Task<IActionResult> GetJobName(int recruitJobCode)
    {
        try
        {
            var jobName = _appService.GetJobName(recruitJobCode);
            // Uses Ok directly rather than GetOk, so this response skips the wrapper the other
            // actions use.
            return Ok(jobName);
        }
        catch (Exception ex)
        {
            return await GetProblem(ex);
        }
    }

    [HttpGet("GetCandidateName")]
    public async Task<IActionResult> GetCandidateName(int recruitJobCode)
    {
        try
        {
            var candidateName = _appService.GetCandidateName(recruitJobCode);
            return GetOk(candidateName);
        }
        catch (Exception ex)
        {
            return await GetProblem(ex);
        }
    }
    
    
    [DALTATOPermissionAction(5056)]
    [HttpPost("SentEmailRecruitEvaluation")]
    public async Task<IActionResult> SentEmailRecruitEvaluation(int foreignerUserCode, int applyForJobCode, byte? generalTypeCode, int evaluationStatus)
    {
        try
        {
            _appService.SentEmailRecruitEvaluation(foreignerUserCode,applyForJobCode,generalTypeCode,evaluationStatus);
            // Returns the constant 1 once the service call finishes without throwing; unlike Post,
            // no LogData is set first.
            return GetOk(1);
        }
        catch (Exception ex)
        {
            return await GetProblem(ex);
        }
    }
}
