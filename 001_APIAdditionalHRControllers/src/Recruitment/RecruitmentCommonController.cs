/*
 * Serves five parameterless GET endpoints named for killer-question, evaluation and result
 * statuses, symbols and rating numbers. Each one forwards to a single method of
 * IRecruitmentCommonAppService. No action carries a permission attribute or writes log data. Each
 * wraps its service call in try/catch, returning the inherited GetOk on success and the awaited
 * GetProblem result on failure.
 */
#region

using BLL.Recruitment._IAppServices;
using Microsoft.AspNetCore.Mvc;
using Models.Recruitment;
using DALTATO.ApiCoreBase;
using DALTATO.Integration;

#endregion

namespace API.AdditionalHR.Controllers.Recruitment
{
    public class RecruitmentCommonController : DALTATOControllerBaseController
    {
        /// <summary>
        /// The only dependency the actions use; the configuration and the integration manager are
        /// passed on to the base class.
        /// </summary>
        private readonly IRecruitmentCommonAppService _appService;

        public RecruitmentCommonController(IRecruitmentCommonAppService appService,
            Microsoft.Extensions.Configuration.IConfiguration configuration,
            IIntegrationManagerForCore integrationManager) : base(configuration, integrationManager)
        {
            _appService = appService;
        }


        /// <summary>
        /// Get Killer Question Status
        /// </summary>
        [HttpGet]
        [Route("GetKillerQuestionStatus")]
        public async Task<IActionResult> GetKillerQuestionStatus()
        {
            try
            {
                // The service is called synchronously. The method is async only because GetProblem
                // is awaited in the catch block.
                var res = _appService.GetKillerQuestionStatus();
                return GetOk(res);
            }
            catch (Exception exp)
            {
                var res = await GetProblem(exp);
                return res;
            }
        }


        /// <summary>
        /// Get Evaluation Status
        /// </summary>
        [HttpGet]
        [Route("GetEvaluationStatus")]
        public async Task<IActionResult> GetEvaluationStatus()
        {
            try
            {
                var res = _appService.GetEvaluationStatus();
                return GetOk(res);
            }
            catch (Exception exp)
            {
                var res = await GetProblem(exp);
                return res;
            }
        }


        /// <summary>
        /// Get Result Status
        /// </summary>
        [HttpGet]
        [Route("GetResultStatus")]
        public async Task<IActionResult> GetResultStatus()
        {
            try
            {
                var res = _appService.GetResultStatus();
                return GetOk(res);
            }
            catch (Exception exp)
            {
                var res = await GetProblem(exp);
                return res;
            }
        }


        /// <summary>
        /// Get Symbol
        /// </summary>
        [HttpGet]
        [Route("GetSymbol")]
        public async Task<IActionResult> GetSymbol()
        {
            try
            {
                var res = _appService.GetSymbol();
                return GetOk(res);
            }
            catch (Exception exp)
            {
                var res = await GetProblem(exp);
                return res;
            }
        }
        
        /// <summary>
        /// Get Rating Numbers
        /// </summary>
        [HttpGet]
        [Route("GetRatingNumber")]
        public async Task<IActionResult> GetRatingNumber()
        {
            try
            {
                var res = _appService.GetRatingNumber();
                // As in the other actions, whatever the service returns is passed to GetOk
                // unchanged, so the service defines the response shape.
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
