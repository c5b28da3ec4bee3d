/*
 * Serves read-only lookup data for the training screens. Each action calls one ICommonAppService
 * method and returns the result with the framework's Ok, or returns GetProblem from the base
 * controller when the call throws. No action here writes data, sets LogData or carries a
 * permission attribute.
 */
using BLL.Training._IAppServices;
using Microsoft.AspNetCore.Mvc;
using Models.Training;
using SharedKernel.Global.Dto;
using DALTATO.ApiCoreBase;

namespace API.AdditionalHR.Controllers.Training
{
    public class CommonListController : DALTATOControllerBaseController
    {
        /// <summary>
        /// The single injected service behind every lookup action.
        /// </summary>
        readonly ICommonAppService _AppService;

        public CommonListController(ICommonAppService appService, Microsoft.Extensions.Configuration.IConfiguration configuration, DALTATO.Integration.IIntegrationManagerForCore integrationManager) : base(configuration, integrationManager)
        {
            _AppService = appService;

        }


        /// <summary>
        /// Ok produces a plain 200 response with the list as its body, unlike the GetOk helper that
        /// the other training controllers use.
        /// </summary>
        [HttpGet("GetCoursePlanStatus")]
        public async Task<IActionResult> GetCoursePlanStatus()
        {
            try
            {
                List<LookupDto> result = _AppService.GetCoursePlanStatus();
                return Ok(result);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

        [HttpGet("GetRegistrationStatus")]
        public async Task<IActionResult> GetRegistrationStatus()
        {
            try
            {
                List<LookupDto> result = _AppService.GetRegistrationStatus();
                return Ok(result);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

        [HttpGet("GetSemesterType")]
        public async Task<IActionResult> GetSemesterType()
        {
            try
            {
                List<LookupDto> result = _AppService.GetSemesterType();
                return Ok(result);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

        /// <summary>
        /// Returns one integer rather than a list; Ok still sends it as the 200 response body.
        /// </summary>
        [HttpGet("GetMaximumCourseLevel")]
        public async Task<IActionResult> GetMaximumCourseLevel()
        {
            try
            {
                int result = _AppService.GetMaximumCourseLevel();
                return Ok(result);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

        /// <summary>
        /// Languages come back as LanguageDto, not the LookupDto used by the status lookups above.
        /// </summary>
        [HttpGet("GetLanguages")]
        public async Task<IActionResult> GetLanguages()
        {
            try
            {
                List<LanguageDto> result = _AppService.GetLanguages();
                return Ok(result);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }





    }
}
