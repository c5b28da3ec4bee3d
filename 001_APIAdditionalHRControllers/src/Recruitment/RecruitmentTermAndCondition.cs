/*
 * Exposes the recruitment terms and conditions through ITermAndConditionService: a read of the
 * current terms, a save, and a read named for approved terms. The save action stamps modification
 * audit fields, attaches log data to the service, and then calls Save. Exceptions raised inside
 * the try block become a response through GetProblem.
 */
#region

using BLL.Recruitment._IAppServices;
using Microsoft.AspNetCore.Mvc;
using Models.Recruitment;
using SharedKernel.Global;
using SharedKernel.Global.Dto;
using SharedKernel.Global.Filters;
using DALTATO.ApiCoreBase;
using DALTATO.Integration;

#endregion

namespace API.AdditionalHR.Controllers.Recruitment
{
    public class RecruitmentTermAndCondition : DALTATOControllerBaseController
    {
        private readonly ITermAndConditionService _appService;

        public RecruitmentTermAndCondition(ITermAndConditionService appService,
            Microsoft.Extensions.Configuration.IConfiguration configuration,
            IIntegrationManagerForCore integrationManager) : base(configuration, integrationManager)
        {
            _appService = appService;
        }

        /// <summary>
        /// Get Term And Condition
        /// </summary>
        [HttpGet]
        [Route("GetTermAndCondition")]
        public async Task<IActionResult> GetTermAndCondition()
        {
            try
            {
                var res = _appService.GetTermAndCondition();
                return GetOk(res);
            }
            catch (Exception exp)
            {
                var res = await GetProblem(exp);
                return res;
            }
        }


        /// <summary>
        /// Update Term And Condition
        /// </summary>
        [DALTATOPermissionAction(5155)]
        [HttpPost]
        public async Task<IActionResult> Post([FromBody] TermAndConditionDto value)
        {
            // This POST fills ModificationProperties, not CreationProperties. It runs before the
            // try block, so it is outside the catch.
            value.Audit = CreateModifyDto.CreateFactory(ActionBy, ActionDate, FillOptions.ModificationProperties);
            try
            {
                _appService.LogData = DAL.Recruitment.LogData.CreateLogData(IPAddress, ActionBy, MenuCode,
                    WinUserName, IsAuditingDataEnabled);

                // Save takes no id, unlike the id-based Save calls in the other recruitment
                // controllers, and its result is not used; the response echoes value.
                _appService.Save(value);
                return GetOk(value);
            }
            catch (Exception exp)
            {
                var res = await GetProblem(exp);
                return res;
            }
        }


        /// <summary>
        /// Get Users Term
        /// </summary>
        [HttpGet]
        [Route("GetApproveTermsAndConditions")]
        public async Task<IActionResult> GetApproveTermsAndConditions()
        {
            try
            {
                // Like GetTermAndCondition, this action carries no permission attribute; only the
                // save is gated, by 5155.
                var res = _appService.GetApproveTermsAndConditions();
                return GetOk(res);
            }
            catch (Exception exp)
            {
                var res = await GetProblem(exp);
                return res;
            }
        }
    }
}
