/*
 * Serves candidate status queries. Both POST actions pass a search DTO to
 * ICandidatesStatusService, return the result with Ok and send exceptions to GetProblem. Nothing
 * here writes, so no audit or LogData is assigned.
 */
using System;
using System.Threading.Tasks;
using BLL.Recruitment._IAppServices;
using DAL.Recruitment.Models;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Logging;
using Models.Recruitment;
using SharedKernel.Global;
using SharedKernel.Global.Filters;
using SharedKernel.Global.Dto;
using DALTATO.ApiCoreBase;
using DALTATO.Integration;

namespace API.AdditionalHR.Controllers.Recruitment
{
    public class CandidatesStatusController : DALTATOControllerBaseController
   {
        private readonly ICandidatesStatusService appService;
        public CandidatesStatusController(ICandidatesStatusService appService, IConfiguration configuration, IIntegrationManagerForCore integrationManager) : base(configuration, integrationManager) {
            this.appService = appService;
        }
        [DALTATOPermissionAction(Permissions = new[] { EmployeeAccessPermissions.CandidatesStatus.ShowGridDataClass })]
        [Route("GetCandidatesAppliedJobsByRecJob")]
        [HttpPost]
        public async Task<IActionResult> GetCandidatesAppliedJobsByRecJob(RecruitJobCandidatesSearchDto search)
        {
            try
            {
                // Returns the candidates matching the job criteria in the search DTO. The result
                // goes out through Ok rather than the base class's GetOk.
                var model = appService.GetCandidatesAppliedJobsByRecJob(search);
                return Ok(model);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }
        [Route("GetCandidateApplyingStages")]
        [HttpPost]
        public async Task<IActionResult> GetCandidateApplyingStages(CandidateApplyingStagesSearchDto search)
        {
            try
            {
                // The search DTO is taken from the POST request, and the stage list from the
                // service is returned unchanged.
                var model = appService.GetCandidateApplyingStages(search);
                return Ok(model);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }
    }

}
