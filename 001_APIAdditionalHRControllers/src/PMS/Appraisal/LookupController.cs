/*
 * Serves the fixed lookup lists used by appraisal screens: calculation methods, employee
 * evaluation statuses, element types and category types. Each action is a parameterless GET that
 * calls the matching method on the injected appraisal lookup service and passes the result to
 * GetOk. Exceptions are passed to the base controller's GetProblem. None of these actions carries
 * an authorization or permission attribute, and none assigns LogData.
 */
using API.AdditionalHR.Controllers;
using BLL.PMS._IAppServices;
using BLL.PMS._IAppServices.Appraisal;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Configuration;
using Models.PMS;
using Models.PMS.Appraisal;
using DALTATO.ApiCoreBase;
using DALTATO.Integration;
using System;
using System.Threading.Tasks;

namespace API.AdditionalHR.Controllers.PMS.Appraisal
{
    public class LookupController : DALTATOControllerBaseController
    {
        private readonly IAppraisalLookupAppService _appService;

        public LookupController(IAppraisalLookupAppService appService,
                                                      IConfiguration configuration,
                                                      IIntegrationManagerForCore integrationManager)
                                    : base(configuration, integrationManager)
        {
            _appService = appService;
        }

        [HttpGet]
        [Route("GetCalculationMethods")]
        public async Task<IActionResult> GetCalculationMethods()
        {
            try
            {
                // The service's list is returned as-is. This action does no filtering or paging.
                var res = _appService.GetCalculationMethods();
                return GetOk(res);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }


        [HttpGet]
        [Route("GetEmployeeEvaluationStatus")]
        public async Task<IActionResult> GetEmployeeEvaluationStatus()
        {
            try
            {
                // The statuses come straight from the service. This controller has no input that
                // could narrow them.
                var res = _appService.GetEmployeeEvaluationStatus();
                return GetOk(res);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }


        [HttpGet]
        [Route("GetElementTypes")]
        public async Task<IActionResult> GetElementTypes()
        {
            try
            {
                // Returns the service's list as-is, in the same way as the other lookups.
                var res = _appService.GetElementTypes();
                return GetOk(res);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }


        [HttpGet]
        [Route("GetCategoryTypes")]
        public async Task<IActionResult> GetCategoryTypes()
        {
            try
            {
                // Category types are also used as the categoryTypeCode filter in the evaluation
                // type categories query.
                var res = _appService.GetCategoryTypes();
                return GetOk(res);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }
    }
}
