/*
 * Serves HTTP endpoints for job offers to recruitment candidates through IJobOfferService. Most
 * actions are keyed by a recruitJobCode and foreignerUserCode pair, or by a job offer code. They
 * cover candidate search, reading an offer and its parameters, saving it, updating it for email
 * sending, and cancelling it. Each action calls the service synchronously inside a try block, and
 * any exception becomes the response through the base class's GetProblem. Read actions are gated
 * by permission 5072 and write actions by 5074, and several lookups carry no permission attribute.
 */
using Microsoft.AspNetCore.Mvc;
using BLL.Recruitment._IAppServices;
using DAL.Recruitment.Models;
using Microsoft.Extensions.Configuration;
using Models.Recruitment;
using SharedKernel.Global.Exceptions;
using SharedKernel.Global.Filters;
using DALTATO.ApiCoreBase;
using DALTATO.Integration;
using System.Net;
using System.Threading.Tasks;

namespace API.AdditionalHR.Controllers.Recruitment;

public class JobOfferController : DALTATOControllerBaseController
{
    private readonly IJobOfferService appService;

    /// <summary>
    /// The configuration and integration manager go to the base controller, and only the service is
    /// kept here.
    /// </summary>
    public JobOfferController(IJobOfferService appService, IConfiguration configuration,
               IIntegrationManagerForCore integrationManager) : base(configuration, integrationManager)
    {

        this.appService = appService;
    }


    [DALTATOPermissionAction(5072)]
    [Route("GetCandidatesForJobOffer")]
    [HttpPost]
    public async Task<IActionResult> GetCandidatesForJobOffer(RecruitJobCandidatesSearchDto search)
    {
        try
        {
            // The RecruitJobCandidatesSearchDto is passed through unchanged, and the service
            // decides which candidates match.
            var list = appService.GetCandidatesForJobOffer(search);
            return GetOk(list);
        }
        catch (System.Exception ex)
        {
            return await GetProblem(ex);
        }
    }

    [DALTATOPermissionAction(5072)]
    [Route("GetJobOffer")]
    [HttpGet]
    public async Task<IActionResult> GetJobOffer(int recruitJobCode, int foreignerUserCode)
    {
        try
        {
            var recruitJobOffer = appService.GetJobOffer(recruitJobCode, foreignerUserCode);
            // This returns MVC's plain Ok rather than the base class's GetOk wrapper, as several
            // of the lookups below also do, so the response shape can differ from the GetOk
            // endpoints.
            return Ok(recruitJobOffer);
        }
        catch (System.Exception ex)
        {
            return await GetProblem(ex);
        }
    }

    [DALTATOPermissionAction(5072)]
    [Route("GetJobOfferNew")]
    [HttpGet]
    public async Task<IActionResult> GetJobOfferNew(int recruitJobCode, int foreignerUserCode)
    {
        try
        {
            // Unlike GetJobOffer, this passes the acting user (ActionBy) to the service along with
            // the job and candidate codes.
            var recruitJobOffer = appService.GetJobOfferNew(recruitJobCode, foreignerUserCode, ActionBy);
            return Ok(recruitJobOffer);
        }
        catch (System.Exception ex)
        {
            return await GetProblem(ex);
        }
    }

    [Route("GetOfferDetailsById")]
    [HttpGet]
    public async Task<IActionResult> GetOfferDetailsById(int jobOfferCode)
    {
        try
        {
            var result = appService.GetOfferDetailsById(jobOfferCode);
            return Ok(result);
        }
        catch (System.Exception ex)
        {
            return await GetProblem(ex);
        }
    }

    [Route("GetCandidateJobOfferData")]
    [HttpGet]
    public async Task<IActionResult> GetCandidateJobOfferData(int recruitJobCode, int foreignerUserCode)
    {
        try
        {
            var recruitCandidateJobOfferData = appService.GetCandidateJobOfferData(recruitJobCode, foreignerUserCode);
            return Ok(recruitCandidateJobOfferData);
        }
        catch (System.Exception ex)
        {
            return await GetProblem(ex);
        }
    }

    [Route("GetJobOfferParameters")]
    [HttpGet]
    public async Task<IActionResult> GetJobOfferParameters(int recruitJobCode)
    {
        try
        {
            var jobOfferParameters = appService.GetJobOfferParameters(recruitJobCode);
            return Ok(jobOfferParameters);
        }
        catch (System.Exception ex)
        {
            return await GetProblem(ex);
        }
    }

    [Route("GetMaxJobOfferCode")]
    [HttpGet]
    public async Task<IActionResult> GetMaxJobOfferCode(int recruitJobCode, int foreignerUserCode)
    {
        try
        {
            // The result uses the same recruitJobCode and foreignerUserCode pair as GetJobOffer
            // and is returned with plain Ok.
            var result = appService.GetMaxJobOfferCode(recruitJobCode, foreignerUserCode);
            return Ok(result);
        }
        catch (System.Exception ex)
        {
            return await GetProblem(ex);
        }
    }

    [DALTATOPermissionAction(5074)]
    [Route("SaveJobOffer")]
    [HttpPost]
    public async Task<IActionResult> SaveJobOffer(JobOfferDto value)
    {
        try
        {
            // SaveJobOffer returns nothing, so the response echoes the same DTO instance that was
            // handed to the service, including any changes the service made to it.
            appService.SaveJobOffer(value);
            return GetOk(value);
        }
        catch (System.Exception ex)
        {
            return await GetProblem(ex);
        }
    }

    [DALTATOPermissionAction(5074)]
    [Route("UpdateJobOfferSendEmail")]
    [HttpPost]
    public async Task<IActionResult> UpdateJobOfferSendEmail(JobOfferDto value)
    {
        try
        {
            // The request and response have the same shape as SaveJobOffer, but the request goes
            // to a separate service method.
            appService.UpdateJobOfferSendEmail(value);
            return GetOk(value);
        }
        catch (System.Exception ex)
        {
            return await GetProblem(ex);
        }
    }


    [DALTATOPermissionAction(5074)]
    [Route("CancelJobOffer/{id}")]
    [HttpDelete]
    public async Task<IActionResult> CancelJobOffer(int id)
    {
        try
        {
            // The offer code comes from the route segment, for example DELETE CancelJobOffer/12
            // passes 12.
            appService.CancelJobOffer(id);
            // The payload is the HttpStatusCode.OK enum value, not the cancelled offer.
            return GetOk(HttpStatusCode.OK);
        }
        catch (System.Exception ex)
        {
            return await GetProblem(ex);
        }
    }

    [DALTATOPermissionAction(5072)]
    [Route("CandidateDetailsWithGeneralQuestion")]
    [HttpGet]
    public async Task<IActionResult> CandidateDetailsWithGeneralQuestion(int foreignerUserCode,
        int recruitJobCode)
    {
        try
        {
            // The parameters are declared as foreignerUserCode then recruitJobCode, the reverse of
            // the lookups above. They are bound from the query string by name, so callers are not
            // affected by the order.
            var result = appService.CandidateDetailsWithGeneralQuestion(foreignerUserCode, recruitJobCode);
            return GetOk(result);
        }
        catch (System.Exception ex)
        {
            return await GetProblem(ex);
        }
    }

    [DALTATOPermissionAction(5072)]
    [Route("CandidateDetails")]
    [HttpGet]
    public async Task<IActionResult> CandidateDetails(int foreignerUserCode,
    int recruitJobCode)
    {
        try
        {
            // This passes the same two codes as CandidateDetailsWithGeneralQuestion but calls the
            // service method without general questions.
            var result = appService.CandidateDetails(foreignerUserCode, recruitJobCode);
            return GetOk(result);
        }
        catch (System.Exception ex)
        {
            return await GetProblem(ex);
        }
    }
}
