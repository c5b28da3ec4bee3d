/*
 * Handles interview scheduling: a paged search of candidates for scheduling, reading the schedule
 * of one job applying stage, and saving a list of schedule entries in one call. Each action
 * delegates to IInterviewScheduleService. The save first sets request-scoped LogData on the
 * service. Results go through GetOk, and exceptions go to the awaited GetProblem.
 */
using System.Collections.Generic;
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
    public class InterviewScheduleController : DALTATOControllerBaseController
    {
        private readonly IInterviewScheduleService appService;

        public InterviewScheduleController(IInterviewScheduleService appService, IConfiguration configuration,
            IIntegrationManagerForCore integrationManager) : base(configuration, integrationManager)
        {
            this.appService = appService;
        }

        [DALTATOPermissionAction(new int[] { 5164 })]
        [Route("GetCandidatesForInterviewSchedule")]
        [HttpPost]
        public async Task<IActionResult> GetCandidatesForInterviewSchedule(CandidateApplyingStagesSearch
            search)
        {
            try
            {
                // The search criteria pass through unchanged. The service returns the
                // PagingResult.
                PagingResult<CandidateApplyingStagesDto> result = appService.GetCandidatesForInterviewSchedule(search);
                return GetOk(result);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

        [DALTATOPermissionAction(new int[] { 5164 })]
        [Route("GetInterviewSchedule")]
        [HttpGet]
        public async Task<IActionResult> GetInterviewSchedule(int jobApplyingStageCode)
        {
            try
            {
                // Keyed only by jobApplyingStageCode. It shares permission code 5164 with the
                // candidate search.
                var result = appService.GetInterviewSchedule(jobApplyingStageCode);
                return GetOk(result);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

        [DALTATOPermissionAction(new int[] { 5165 })]
        [Route("SaveInterviewSchedule")]
        [HttpPost]
        public async Task<IActionResult> SaveInterviewSchedule(List<InterviewScheduleDto> value)
        {
            try
            {
                // Set before SaveInterviewSchedule, so the service holds this request's audit
                // context for the whole list.
                appService.LogData = DAL.Recruitment.LogData.CreateLogData(IPAddress, ActionBy, MenuCode,
                    WinUserName, IsAuditingDataEnabled);

                // The entire list goes to the service in one call. What happens with an empty list
                // is left to the service.
                appService.SaveInterviewSchedule(value);

                // Always answers with the constant 1, not the saved entries, whatever the list
                // length.
                return GetOk(1);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }
    }
}
