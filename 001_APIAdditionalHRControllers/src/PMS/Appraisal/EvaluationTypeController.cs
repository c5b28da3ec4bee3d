/*
 * Returns the categories of an evaluation type. The optional query filters decide which of two
 * service overloads is called.
 */
using API.AdditionalHR.Controllers;
using BLL.PMS._IAppServices;
using BLL.PMS._IAppServices.Appraisal;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Hosting;
using Models.PMS.Appraisal;
using Newtonsoft.Json;
using SharedKernel.Global.Filters;
using DALTATO.ApiCoreBase;
using DALTATO.Integration;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace API.AdditionalHR.Controllers.PMS.Appraisal
{
    public class EvaluationTypeController : DALTATOControllerBaseController
    {
        private readonly IEvaluationTypeAppService _appService;

        public EvaluationTypeController(IEvaluationTypeAppService appService,
                                                      IConfiguration configuration,
                                                      IIntegrationManagerForCore integrationManager)
                                    : base(configuration, integrationManager)
        {
            _appService = appService;
        }

        [Route("GetEvaluationTypeCategories")]
        [HttpGet]
        public async Task<IActionResult> GetEvaluationTypeCategories(int? evaluationTypeCode, bool? isCalculated, int? categoryTypeCode)
        {
            try
            {
                // This empty list is always replaced by one of the two branches below. It only
                // fixes the variable's type.
                var res = new List<EvaluationTypeCategoryDto>();
                // The one-argument overload is used only when both isCalculated and
                // categoryTypeCode are absent. For example, ?evaluationTypeCode=3 takes this
                // branch.
                if (!isCalculated.HasValue && !categoryTypeCode.HasValue)
                {
                    res = _appService.GetEvaluationTypeCategories(evaluationTypeCode);
                }
                else
                {
                    // Reached when at least one filter is present, even if the other is null. For
                    // example, ?evaluationTypeCode=3&isCalculated=true calls the three-argument
                    // overload with categoryTypeCode null. evaluationTypeCode may itself be null
                    // on either branch.
                    res = _appService.GetEvaluationTypeCategories(evaluationTypeCode, isCalculated, categoryTypeCode);
                }
                return GetOk(res);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }

        }
    }
}
