/*
 * Exposes HTTP endpoints for recruitment candidate invitations, each a thin pass-through to the
 * injected ICandidateInvitationService. Read actions forward route, query or body values and
 * return whatever the service returns. Write actions first stamp the request with the current user
 * and a client-side date from the base controller, then set the service's LogData before calling
 * it, because the service holds that audit context as state for the call that follows. Exceptions
 * are turned into responses by the base GetProblem, and awaiting it is the only asynchronous work
 * in these otherwise synchronous actions.
 */
using BLL.Recruitment;
using BLL.Recruitment._IAppServices;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Configuration;
using SharedKernel.Global.Filters;
using DALTATO.ApiCoreBase;
using DALTATO.DateUtilities;
using DALTATO.Integration;
using System.Net;

namespace API.AdditionalHR.Controllers.Recruitment
{
#pragma warning disable MA0048 
    public class CandidateInvitationController : DALTATOControllerBaseController
    {
        /// <summary>
        /// Held for the controller's lifetime; LogData is assigned on this instance just before
        /// each writing call.
        /// </summary>
        private readonly ICandidateInvitationService appService;

        public CandidateInvitationController(ICandidateInvitationService appService, IConfiguration configuration, IIntegrationManagerForCore integrationManager)
            : base(configuration, integrationManager)
        {
            this.appService = appService;
        }

        [HttpGet]
        public IActionResult GetCandidateInvitation()
        {
            var result = appService.GetAll();
            return Ok(result);
        }

        [DALTATOPermissionAction([(int)AdditionalHRPermissions.Recruitment_CndidateInvitation_Search])]
        [Route("GetCandidateInvitationSearch"), HttpPost]
        public async Task<IActionResult> GetCandidateInvitationSearch(Models.Recruitment.CandidateApplyingStagesSearch search)
        {
            try
            {
                // search is bound from the POST body; the result goes out through the base GetOk
                // rather than Ok.
                var result = appService.GetAllSearch(search);
                return GetOk(result);
            }
            catch (Exception exp)
            {
                return await GetProblem(exp);
            }
        }

        [DALTATOPermissionAction([(int)AdditionalHRPermissions.Recruitment_CndidateInvitation_SendInvitation])]
        [Route("GetSendInvitation"), HttpGet]
        public async Task<IActionResult> GetSendInvitation(int jobApplyingStageCode, int personalInterviewStageCode, int userCode)
        {
            try
            {
                // Current UTC time goes through the base GetClientDateTime, so the service works
                // with the caller's date rather than the server's.
                var clientDate = GetClientDateTime(DateTime.UtcNow);

                var result = appService.GetSendInvitation(jobApplyingStageCode, personalInterviewStageCode, userCode, clientDate);
                return Ok(result);
            }
            catch (Exception exp)
            {
                return await GetProblem(exp);
            }
        }


        [DALTATOPermissionAction([(int)AdditionalHRPermissions.Recruitment_CndidateInvitation_SendInvitation])]
        [Route("PostSendInvitation"), HttpPost]
        public async Task<IActionResult> PostSendInvitation(Models.Recruitment.JobApplyingStageDetailDto model)
        {
            try
            {
                // One clientDate feeds both the Gregorian CreationDate and the Hijri value below,
                // so the two always describe the same moment.
                var clientDate = GetClientDateTime(DateTime.UtcNow);
                model.CreatedBy = ActionBy;
                model.CreationDate = clientDate;
                // A fixed path is stored with the record, overwriting any value the client sent in
                // the body.
                model.NotificationUrl = "/Recruitment/InterviewResult";
                model.CreationDateHijri = DateTimeUtilities.ConvertDateToHijri(clientDate, 0);
                // Must run before PostSendInvitation, because the service reads LogData during the
                // call; it is built from the caller's IP, user, menu and auditing flag.
                appService.LogData = DAL.Recruitment.LogData.CreateLogData(IPAddress, ActionBy, MenuCode, WinUserName, IsAuditingDataEnabled);
                appService.PostSendInvitation(model);
                // Returns the same model instance that was passed to the service, including the
                // fields filled in above.
                return Ok(model);
            }
            catch (Exception exp)
            {
                return await GetProblem(exp);
            }
        }

        [Route("GetByAppliedJob"), HttpGet]
        public async Task<IActionResult> GetByAppliedJob(int recruitJobCode, int foreignerUserCode)
        {
            try
            {
                var result = appService.GetByAppliedJob(recruitJobCode, foreignerUserCode);
                return Ok(result);
            }
            catch (Exception exp)
            {
                return await GetProblem(exp);
            }
        }

        [Route("GetCandidatesAppliedJobsByRecJob"), HttpPost]
        public async Task<IActionResult> GetCandidatesAppliedJobsByRecJob(DAL.Recruitment.Models.RecruitJobCandidatesSearchDto search)
        {
            try
            {
                var result = appService.GetCandidatesAppliedJobsByRecJob(search);
                return Ok(result);
            }
            catch (Exception exp)
            {
                return await GetProblem(exp);
            }
        }

        [Route("GetSecurityUserBranchForReqJob"), HttpGet]
        public async Task<IActionResult> GetSecurityUserBranchForReqJob(int recruitJobCode)
        {
            try
            {
                // The service receives the current user (ActionBy) as well as the job code, so the
                // client cannot choose which user is queried.
                var result = appService.GetSecurityUserBranchForReqJob(recruitJobCode, ActionBy);
                return Ok(result);
            }
            catch (Exception exp)
            {
                return await GetProblem(exp);
            }
        }

        /// <summary>
        /// Update Job Applying Stage Send To Manger WS
        /// </summary>
        [Route("UpdateJobApplyingStageSendToManger"), HttpPost]
        public async Task<IActionResult> UpdateJobApplyingStageSendToManger(int jobApplyingStageCode)
        {
            try
            {
                appService.LogData = DAL.Recruitment.LogData.CreateLogData(IPAddress, ActionBy, MenuCode, WinUserName, IsAuditingDataEnabled);
                appService.UpdateJobApplyingStageSendToManger(jobApplyingStageCode);
                // The response body is the HttpStatusCode.OK value itself, since no result from
                // the service call is kept.
                return GetOk(HttpStatusCode.OK);
            }
            catch (Exception exp)
            {
                return await GetProblem(exp);
            }
        }
    }
#pragma warning restore MA0048
}
