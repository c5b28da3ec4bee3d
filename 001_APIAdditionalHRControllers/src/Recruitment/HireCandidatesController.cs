/*
 * Covers the hiring step of recruitment: a paged search for candidates to hire, saving and reading
 * hiring details, marking a candidate as hired, and listing hire statuses. Each action hands its
 * input straight to IHireCandidatesService. It returns the result, or the posted DTO, and routes
 * any exception to the awaited GetProblem.
 */
using BLL.Recruitment._IAppServices;
using DAL.Recruitment.Models;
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
    public class HireCandidatesController : DALTATOControllerBaseController
    {
        /// <summary>
        /// Injected through the constructor and used by every action. The controller holds no other
        /// state.
        /// </summary>
        private readonly IHireCandidatesService appService;

        public HireCandidatesController(IHireCandidatesService appService, IConfiguration configuration,
            IIntegrationManagerForCore integrationManager) : base(configuration, integrationManager)
        {
            this.appService = appService;
        }

        [DALTATOPermissionAction(new int[] { 5079 })]
        [Route("SaveHiringDetails")]
        [HttpPost]
        public async Task<IActionResult> SaveHiringDetails(HiringDetailsDto value)
        {
            try
            {
                // The DTO is saved as received and then echoed back. The response therefore
                // reflects any changes the service made to that same instance.
                appService.SaveHiringDetails(value);
                return GetOk(value);
            }
            catch (Exception ex)
            {
                // SaveHiringDetails and GetHiringDetails share permission code 5079.
                return await GetProblem(ex);
            }
        }

        [DALTATOPermissionAction(new int[] { 5076 })]
        [Route("GetCandidatesForHire")]
        [HttpPost]
        public async Task<IActionResult> GetCandidatesForHire(RecruitJobCandidatesSearchDto search)
        {
            try
            {
                // The search criteria pass through unchanged. The service decides the filtering
                // and paging of the RecruitJobCandidatesDto page.
                PagingResult<RecruitJobCandidatesDto> result = appService.GetCandidatesForHire(search);

                return GetOk(result);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

        [DALTATOPermissionAction(new int[] { 5121 })]
        [Route("UpdateCandidateIsHired")]
        [HttpPost]
        public async Task<IActionResult> UpdateCandidateIsHired(ApplyForJobDto value)
        {
            try
            {
                // Receives a whole ApplyForJobDto. Which of its fields the update reads is up to
                // the service. The same object is returned afterwards.
                appService.UpdateCandidateIsHired(value);
                return GetOk(value);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

        /// <summary>
        /// No permission attribute is applied here, unlike the other actions in this controller.
        /// </summary>
        [Route("GetHiredStatus")]
        [HttpGet]
        public async Task<IActionResult> GetHiredStatus()
        {
            try
            {
                var result = appService.GetHiredStatus();
                return GetOk(result);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

        [DALTATOPermissionAction(new int[] { 5079 })]
        [Route("GetHiringDetails")]
        [HttpGet]
        public async Task<IActionResult> GetHiringDetails(int applyForJobCode)
        {
            try
            {
                var result = appService.GetHiringDetails(applyForJobCode);
                // Uses the MVC Ok helper directly instead of the base GetOk, so the response is
                // whatever Ok produces for this result.
                return Ok(result);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }
    }
}
