/*
 * Serves recruitment actions for undeclared positions: searching candidates, listing the
 * positions, listing one recruit employee's entries, and applying a recruit employee to a job.
 * Each action passes its input straight to IUndeclaredPositionService. The service result is
 * returned with the framework's Ok rather than the base GetOk, while exceptions still go through
 * the base GetProblem. Only the candidate search carries a DALTATOPermissionAction attribute.
 */
using DAL.Recruitment.Models;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Configuration;
using Models.Recruitment;
using SharedKernel.Global.Filters;
using DALTATO.ApiCoreBase;
using DALTATO.Integration;
using System;
using System.Threading.Tasks;
using RecruitEmployeeDto = Models.Recruitment.RecruitEmployeeDto;

namespace API.AdditionalHR.Controllers.Recruitment
{
    /// <summary>
    /// Defines the <see cref="UndeclaredPositionController" />
    /// </summary>
    public class UndeclaredPositionController : DALTATOControllerBaseController
    {
        /// <summary>
        /// This field is the only state the actions share; nothing here assigns LogData on it, or
        /// Audit on the inputs, before calling it.
        /// </summary>
        private readonly BLL.Recruitment._IAppServices.IUndeclaredPositionService appService;

        /// <summary>
        /// Initializes a new instance of the <see
        /// cref="UndeclaredPositionController"/> class.
        /// </summary>
        /// <param name="appService">القيمة</param>
        public UndeclaredPositionController(BLL.Recruitment._IAppServices.IUndeclaredPositionService appService, IConfiguration configuration, IIntegrationManagerForCore integrationManager) : base(configuration, integrationManager)
        {
            // The this qualifier is needed because the parameter has the same name as the field.
            this.appService = appService;
        }

        /// <summary>
        /// The CandidatesUndeclaredPosition
        /// </summary>
        /// <param name="search">The search<see cref="CandidatesUndeclaredPositionSearchDto"/></param>
        /// <returns>The <see cref="Task{IActionResult}"/></returns>
        [DALTATOPermissionAction([5129])]
        [Route("CandidatesUndeclaredPosition")]
        [HttpPost]
        public async Task<IActionResult> CandidatesUndeclaredPosition(CandidatesUndeclaredPositionSearchDto search)
        {
            try
            {
                // The service call runs while the Ok argument is being built, so its exceptions
                // are still caught by this try.
                return Ok(appService.CandidatesUndeclaredPosition(search));
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

        /// <summary>
        /// The GetUndeclaredPosition
        /// </summary>
        /// <returns>The <see cref="Task{IActionResult}"/></returns>
        [Route("GetUndeclaredPosition")]
        [HttpGet]
        public async Task<IActionResult> GetUndeclaredPosition()
        {
            try
            {
                // No input is taken; the service's result is returned as is.
                return Ok(appService.GetUndeclaredPosition());
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

        /// <summary>
        /// The GetAllRecruitEmployeeUndeclaredPosition
        /// </summary>
        /// <param name="recruitEmployeeCode">The recruitEmployeeCode<see cref="int"/></param>
        /// <returns>The <see cref="Task{IActionResult}"/></returns>
        [Route("GetAllRecruitEmployeeUndeclaredPosition")]
        [HttpGet]
        public async Task<IActionResult> GetAllRecruitEmployeeUndeclaredPosition(int recruitEmployeeCode)
        {
            try
            {
                // recruitEmployeeCode is bound from the query string and forwarded unchanged.
                return Ok(appService.GetAllRecruitEmployeeUndeclaredPosition(recruitEmployeeCode));
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

        /// <summary>
        /// The ApplyForJobOfUndeclaredPosition
        /// </summary>
        /// <param name="search">The search<see cref="CandidatesUndeclaredPositionSearchDto"/></param>
        /// <returns>The <see cref="Task{IActionResult}"/></returns>
        [Route("ApplyForJobOfUndeclaredPosition")]
        [HttpPost]
        public async Task<IActionResult> ApplyForJobOfUndeclaredPosition(CandidatesUndeclaredPositionSearchDto search)
        {
            try
            {
                // Only RecruitEmployeeCode and RecruitJobCode are read from the search DTO. The
                // application time is the current UTC time converted by the base
                // GetClientDateTime, not a value from the request. A null body throws inside the
                // try and is reported through GetProblem.
                return Ok(appService.ApplyForJobOfUndeclaredPosition(search.RecruitEmployeeCode, search.RecruitJobCode, GetClientDateTime(DateTime.UtcNow)));
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }
    }
}
