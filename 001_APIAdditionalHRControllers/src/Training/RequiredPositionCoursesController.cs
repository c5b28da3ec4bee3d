/*
 * Serves two training endpoints behind the same permission action: a search for courses required
 * by positions, posted as a JSON body, and a lookup of employee data for one course code. Each
 * forwards to the injected required-position-courses service together with the current user from
 * the base controller. Each wraps the result with GetOk and turns any exception into a response
 * through SSTException.GetException.
 */
using BLL.Training._IAppServices;
using DAL.Training;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Hosting;
using Models.Training;
using Newtonsoft.Json;
using SharedKernel.Global.Exceptions;
using SharedKernel.Global.Filters;
using DALTATO.ApiCoreBase;
using DALTATO.Integration;
using System;
using System.ComponentModel.DataAnnotations;
using System.Threading.Tasks;

namespace API.AdditionalHR.Controllers.Training
{
    public class RequiredPositionCoursesController : DALTATOControllerBaseController
    {
        private readonly IRequiredPositionCoursesService _appService;

        public RequiredPositionCoursesController(IRequiredPositionCoursesService appService, IConfiguration configuration, IIntegrationManagerForCore integrationManager)
            : base(configuration, integrationManager)
        {
            _appService = appService;
        }

        [DALTATOPermissionAction(24087)]
        [HttpPost("GetRequiredPositionCourses")]
        public async Task<IActionResult> GetRequiredPositionCourses([FromBody] RequiredPositionCoursesSearch search)
        {
            try
            {
                // This replaces whatever ActionBy the client sent, so the search runs as the
                // caller known to the base controller. If the body is missing, search is null and
                // this line throws, and the catch turns that into an error response.
                search.ActionBy = ActionBy;
                var result = _appService.GetRequiredPositionCourses(search);
                return GetOk(result);
            }
            catch (System.Exception ex)
            {
                return await SSTException.GetException(ex);
            }
        }

        /// <summary>
        /// This uses the same permission action as the search endpoint, so any user allowed to
        /// search can also fetch this employee data.
        /// </summary>
        [DALTATOPermissionAction(24087)]
        [HttpGet("GetEmployeeDataByCourseCode")]
        public async Task<IActionResult> GetEmployeeDataByCourseCode(int courseCode)
        {
            try
            {
                // The caller's ActionBy is passed first and the course code from the query string
                // second. courseCode is not checked here, so a zero or unknown code is left to the
                // service.
                var result = _appService.GetEmployeeDataByCourseCode(ActionBy, courseCode);
                return GetOk(result);
            }
            catch (System.Exception ex)
            {
                return await SSTException.GetException(ex);
            }
        }
    }
}
