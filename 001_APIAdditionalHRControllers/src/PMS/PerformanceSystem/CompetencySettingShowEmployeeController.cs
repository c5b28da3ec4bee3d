/*
 * Read-only endpoints that return competency settings as seen for employees, both served by one
 * injected service. Each action calls the service inside try, wraps the result with GetOk, and
 * turns any exception into the response built by GetProblem. Both actions carry permission 26123.
 */
using BLL.PMS._IAppServices.PerformanceSystem;
using BLL.PMS.AppServices.PerformanceSystem;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Configuration;
using Newtonsoft.Json.Linq;
using SharedKernel.Global;
using SharedKernel.Global.Dto;
using SharedKernel.Global.Filters;
using SharedKernel.PMS;
using DALTATO.ApiCoreBase;
using DALTATO.Integration;
using System;
using System.Threading.Tasks;

namespace API.AdditionalHR.Controllers.PMS.PerformanceSystem
{
    public class CompetencySettingShowEmployeeController : DALTATOControllerBaseController
    {
        private readonly ICompetencySettingShowEmployeeAppService _appService;

        #region Constructor


        /// <summary>
        /// The service is the only dependency; configuration and the integration manager go to the
        /// base controller.
        /// </summary>
        public CompetencySettingShowEmployeeController(ICompetencySettingShowEmployeeAppService appService, IConfiguration configuration, IIntegrationManagerForCore integrationManager)
                                         : base(configuration, integrationManager)
        {
            _appService = appService;
        }

        #endregion

        #region CompetencySettingEmployee

        /// <summary>
        /// دریافت اطلاعات تنظیمات شایستگی به ازای کارکنان
        /// </summary>
        [DALTATOPermissionAction(26123)]
        [Route("GetAllCompetencySettingShowEmployeeSearch")]
        [HttpGet]
        public async Task<IActionResult> GetAllCompetencySettingShowEmployeeSearch(int appraisalSettingDetailCode)
        {
            try
            {
                // The search covers one appraisal setting detail code. Unlike the competency
                // setting search, it passes no current user.
                var ret = _appService.GetAllSearch(appraisalSettingDetailCode);
                return GetOk(ret);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

        /// <summary>
        /// دریافت اطلاعات تنظیمات شایستگی به ازای کارکنان
        /// </summary>
        [DALTATOPermissionAction(26123)]
        [Route("GetCompetencySettingEmployee")]
        [HttpGet]
        public async Task<IActionResult> GetCompetencySettingEmployee(int appraisalSettingDetailCode, int employeeCode)
        {
            try
            {
                // Narrows the result to one employee by passing both the appraisal setting detail
                // code and the employee code to GetById.
                var ret = _appService.GetById(appraisalSettingDetailCode, employeeCode);
                return GetOk(ret);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }
        #endregion
    }
}
