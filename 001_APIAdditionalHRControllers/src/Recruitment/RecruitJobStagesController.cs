/*
 * Exposes HTTP endpoints for recruitment job stages and the users tied to them, each delegating
 * straight to IRecruitJobStagesService. Every action has the same shape: it calls the service
 * inside a try, hands the result to the inherited GetOk, and on any exception returns what the
 * awaited inherited GetProblem produces. The one write action first attaches audit log data to the
 * service and then passes the acting user and time, so the service instance carries that log data
 * into the update.
 */
#region

using BLL.Recruitment._IAppServices;
using Microsoft.AspNetCore.Mvc;
using Models.Recruitment;
using SharedKernel.Global.Filters;
using DALTATO.ApiCoreBase;
using DALTATO.Integration;

#endregion

namespace API.AdditionalHR.Controllers.Recruitment
{
    public class RecruitJobStagesController : DALTATOControllerBaseController
    {
        /// <summary>
        /// The injected service that does all the work; the controller keeps no other state of its
        /// own.
        /// </summary>
        private readonly IRecruitJobStagesService _appService;

        public RecruitJobStagesController(IRecruitJobStagesService appService,
            Microsoft.Extensions.Configuration.IConfiguration configuration,
            IIntegrationManagerForCore integrationManager) : base(configuration, integrationManager)
        {
            _appService = appService;
        }


        /// <summary>
        /// Get Users Stage
        /// </summary>
        [DALTATOPermissionAction(5144)]
        [Route("GetForeignerJobStagesSearch")]
        [HttpGet]
        public async Task<IActionResult> GetForeignerJobStagesSearch(int recruitJobCode,int foreignerUserCode)
        {
            try
            {
                // The service result goes to GetOk without being awaited; in this class only
                // GetUsersForRecruitMent awaits its service call.
                var res = _appService.GetForeignerJobStagesSearch(recruitJobCode, foreignerUserCode);
                return GetOk(res);
            }
            catch (Exception exp)
            {
                var res = await GetProblem(exp);
                return res;
            }
        }


        /// <summary>
        /// Update Foreigner Job Stages
        /// </summary>
        [DALTATOPermissionAction(5145)]
        [Route("UpdateForeignerJobStages")]
        [HttpPost]
        public async Task<IActionResult> UpdateForeignerJobStages(List<ForeignerJobStagesDto> lstInterviewStages)
        {
            try
            {
                // LogData is set on the service before the update, so the audit context built from
                // the base-class request details (IP address, user, menu, Windows user, auditing
                // flag) is already in place when UpdateForeignerJobStages runs.
                _appService.LogData = DAL.Recruitment.LogData.CreateLogData(IPAddress, ActionBy, MenuCode,
                    WinUserName,IsAuditingDataEnabled);

                _appService.UpdateForeignerJobStages( lstInterviewStages,ActionBy, ActionDate);
                // Responds with the same list that came in, not with a value from the service.
                return GetOk(lstInterviewStages);
            }
            catch (Exception exp)
            {
                var res = await GetProblem(exp);
                return res;
            }
        }


        /// <summary>
        /// Get required ForeignerUser By Job code
        /// </summary>
        [HttpGet]
        [Route("GetForeignerUserByRecruitJobCode")]
        public async Task<IActionResult> GetForeignerUserByRecruitJobCode(int? recruitJobCode)
        {
            try
            {
                // recruitJobCode is nullable and is forwarded as it is. This action and the next
                // carry no DALTATOPermissionAction attribute.
                var result = _appService.GetForeignerUserByRecruitJobCode(recruitJobCode);
                return GetOk(result);
            }
            catch (Exception exp)
            {
                var res = await GetProblem(exp);
                return res;
            }
        }


        /// <summary>
        /// Get users required For Recruit
        /// </summary>
        [HttpGet]
        [Route("GetUsersForRecruitMent")]
        public async Task<IActionResult> GetUsersForRecruitMent()
        {
            try
            {
                var result = await _appService.GetUsersForRecruitMent();
                return GetOk(result);
            }
            catch (Exception exp)
            {
                var res = await GetProblem(exp);
                return res;
            }
        }
    }
}
