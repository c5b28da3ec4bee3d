/*
 * Handles interview results: a paged search of candidates at an applying stage, reads of one
 * stage, an invitation result and interview details, and saving a result. The reads take several
 * codes from the request and pass them to IInterviewResultService in the same order: job applying
 * stage, user, personal interview stage and recruit job. Only the save path assigns request-scoped
 * LogData to the service first. Every action answers through GetOk and sends exceptions to the
 * awaited GetProblem.
 */
using BLL.Recruitment._IAppServices;
using DAL.Recruitment;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Configuration;
using Models.Recruitment;
using SharedKernel.Global.Filters;
using DALTATO.ApiCoreBase;
using DALTATO.ExtensionMethods.Paging;
using DALTATO.Integration;
using System;
using System.Threading.Tasks;


namespace API.AdditionalHR.Controllers.Recruitment
{
    public class InterviewResultController : DALTATOControllerBaseController
    {
        /// <summary>
        /// Set once in the constructor. Every action delegates to it, and this is the only state
        /// the controller holds.
        /// </summary>
        private readonly IInterviewResultService _appService;

        public InterviewResultController(IInterviewResultService appService, IConfiguration configuration,
            IIntegrationManagerForCore integrationManager) : base(configuration, integrationManager)
        {
            _appService = appService;
        }

        [DALTATOPermissionAction(new int[] { 5068 })]
        [Route("GetCandidatesForInterviewResult")]
        [HttpPost]
        public async Task<IActionResult> GetCandidatesForInterviewResult(CandidateApplyingStagesSearch search)
        {
            try
            {
                // The search object passes through untouched. The service builds the PagingResult
                // of CandidateApplyingStagesDto from it.
                PagingResult<CandidateApplyingStagesDto> result =
                    _appService.GetCandidatesForInterviewResult(search);
                return GetOk(result);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

        /// <summary>
        /// This action is a POST with no permission attribute, even though it only reads one stage
        /// by its code.
        /// </summary>
        [Route("GetJobApplyingStageById")]
        [HttpPost]
        public async Task<IActionResult> GetJobApplyingStageById(int jobApplyingStageCode)
        {
            try
            {
                var result =
                    _appService.GetJobApplyingStageById(jobApplyingStageCode);
                return GetOk(result);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

        [DALTATOPermissionAction(new int[] { 5070 })]
        [Route("GetInvitationResult")]
        [HttpGet]
        public async Task<IActionResult> GetInvitationResult(int jobApplyingStageCode, int userCode,
            int personalInterviewStageCode, int recruitJobCode)
        {
            try
            {
                // ActionBy is added as a fifth argument, so the service learns who is asking in
                // addition to the four codes. GetInterviewDetails below takes the same kind of
                // codes but without the caller.
                var result = _appService.GetInvitationResult(jobApplyingStageCode, userCode,
                    personalInterviewStageCode, recruitJobCode, ActionBy);
                return GetOk(result);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

        [DALTATOPermissionAction(new int[] { 5068 })]
        [Route("GetInterviewDetails")]
        [HttpGet]
        public async Task<IActionResult> GetInterviewDetails(int jobApplyingStageCode, int foreignerUserCode,
            int personalInterviewStageCode, int recruitJobCode)
        {
            try
            {
                // foreignerUserCode goes in the position where GetInvitationResult passes
                // userCode.
                var result = _appService.GetInterviewDetails(jobApplyingStageCode, foreignerUserCode,
                    personalInterviewStageCode, recruitJobCode);
                return GetOk(result);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

        [DALTATOPermissionAction(new int[] { 5070 })]
        [Route("SaveInterviewResult")]
        [HttpPost]
        public async Task<IActionResult> SaveInterviewResult(JobApplyingStageDetailDto value)
        {
            try
            {
                // Assigned to the service before SaveInterviewResult, so that call runs with this
                // request's IP, user, menu code, Windows user name and auditing flag.
                _appService.LogData = DAL.Recruitment.LogData.CreateLogData(IPAddress, ActionBy, MenuCode,
                    WinUserName, IsAuditingDataEnabled);

                // No audit fields are stamped on the DTO here. Apart from the LogData above, the
                // result reaches the service exactly as posted.
                _appService.SaveInterviewResult(value);

                // Returns the same JobApplyingStageDetailDto instance, including any changes the
                // service made to it.
                return GetOk(value);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }
    }
}
