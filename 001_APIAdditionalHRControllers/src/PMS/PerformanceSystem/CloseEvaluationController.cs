/*
 * Exposes two HTTP endpoints that act on one evaluation, identified by appraisal setting, period
 * and sub-evaluation codes. One endpoint reads the employees' evaluation percentages and the other
 * saves the evaluation as closed. Both hand the work to the injected close-evaluation service,
 * wrap the result with GetOk, and turn any exception into a response through
 * SSTException.GetException.
 */
using BLL.PMS._IAppServices.PerformanceSystem;
using DAL.PMS;
using DAL.PMS.Model;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Configuration;
using SharedKernel.Global.Exceptions;
using SharedKernel.Global.Filters;
using DALTATO.ApiCoreBase;
using DALTATO.Integration;
using System.Net;
using System.Threading.Tasks;

namespace API.AdditionalHR.Controllers.PMS.PerformanceSystem
{
    public class CloseEvaluationController : DALTATOControllerBaseController
    {
        /// <summary>
        /// The save action sets LogData on this service before saving, so the service holds audit
        /// state for the request as well as the logic.
        /// </summary>
        private readonly ICloseEvaluationAppService _appService;
        public CloseEvaluationController(ICloseEvaluationAppService appService, IConfiguration configuration, IIntegrationManagerForCore integrationManager) : base(configuration, integrationManager)
        {
            _appService = appService;
        }

        [DALTATOPermissionAction(26150)]
        [Route("GetCloseEvaluationSearch")]
        [HttpGet]
        public async Task<IActionResult> GetCloseEvaluationSearch(int appraisalSettingCode, int appraisalSettingPeriodCode, int subEvaluationCode)
        {
            try
            {
                // The service call is synchronous, and the only await in the method is on the
                // exception path.
                var result = _appService.GetAllEmpEvaluationPercentage(appraisalSettingCode,appraisalSettingPeriodCode,subEvaluationCode);
                return GetOk(result);
            }
            catch (System.Exception ex)
            {
                return await SSTException.GetException(ex);
            }
        }

        [DALTATOPermissionAction(26151)]
        [HttpPost("SaveClosedEvaluation")]
        public async Task<IActionResult> SaveClosedEvaluation(int appraisalSettingCode, int appraisalSettingPeriodCode, int subEvaluationCode)
        {
            try
            {
                // This runs before the save so that the log data built from the request's IP,
                // user, menu and auditing flag is already on the service when SaveClosedEvaluation
                // runs.
                _appService.LogData = LogData.CreateLogData(IPAddress, ActionBy, MenuCode, WinUserName, IsAuditingDataEnabled);
                // The user and timestamp come from the base controller, not from the request, so
                // clients send only the three evaluation codes.
                _appService.SaveClosedEvaluation(appraisalSettingCode, appraisalSettingPeriodCode, subEvaluationCode, ActionBy, ActionDate);
                // The save returns nothing, so the body is just the OK status code.
                return GetOk(HttpStatusCode.OK);
            }
            catch (System.Exception ex)
            {
                return await SSTException.GetException(ex);
            }
        }

    }
}
