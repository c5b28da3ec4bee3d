/*
 * Reads, creates, updates and searches department evaluations through the injected department
 * evaluation service, with every action behind the authorization attribute. Create and update both
 * call the same Save method. The two differ only in which audit fields FillProperties stamps and
 * in the id they pass: the route id for an update, 0 for a create. Write actions set LogData on
 * the service first, pass the country code and acting user to Save, and return the submitted DTO.
 * Exceptions go to the base controller's GetProblem.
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
using System.Threading.Tasks;

namespace API.AdditionalHR.Controllers.PMS.Appraisal
{
    public class DepartmentEvaluationController : DALTATOControllerBaseController
    {
        private readonly IDepartmentEvaluationAppService _appService;

        public DepartmentEvaluationController(IDepartmentEvaluationAppService appService,
                                                      IConfiguration configuration,
                                                      IIntegrationManagerForCore integrationManager)
                                    : base(configuration, integrationManager)
        {
            _appService = appService;
        }

        [DALTATOAuthorizationAction()]
        [HttpGet("{id}")]
        public async Task<IActionResult> Get(int id)
        {

            try
            {
                // Returns whatever the service returns for the id. This action does not handle a
                // missing record itself.
                var res = _appService.GetById(id);
                return GetOk(res);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

        [DALTATOAuthorizationAction()]
        [HttpPut("{id}")]
        public async Task<IActionResult> Put(int id, DepartmentEvaluationDto value)
        {
            // Update stamps only the modification audit fields, before the try block. A failure
            // here therefore bypasses GetProblem.
            value.FillProperties(ActionBy, ActionDate, DAL.PMS.ApplicationContext.ConnectionManager.Branch, SharedKernel.Global.FillOptions.ModificationProperties);

            try
            {
                _appService.LogData = DAL.PMS.LogData.CreateLogData(IPAddress, ActionBy, MenuCode, WinUserName, IsAuditingDataEnabled);

                // The route id is passed separately from the DTO, so Save receives both. For
                // example, PUT .../15 calls Save(value, CountryCode, ActionBy, 15).
                _appService.Save(value, CountryCode, ActionBy, id);
                return GetOk(value);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }

        }

        [DALTATOAuthorizationAction()]
        [HttpPost]
        public async Task<IActionResult> Post([FromBody] DepartmentEvaluationDto value)
        {
            // Create stamps only the creation audit fields, which is the reverse of Put.
            value.FillProperties(ActionBy, ActionDate, DAL.PMS.ApplicationContext.ConnectionManager.Branch, SharedKernel.Global.FillOptions.CreationProperties);

            try
            {
                _appService.LogData = DAL.PMS.LogData.CreateLogData(IPAddress, ActionBy, MenuCode, WinUserName, IsAuditingDataEnabled);
                // A literal 0 is passed where Put passes the route id. This is the only difference
                // between the create and update calls to Save.
                _appService.Save(value, CountryCode, ActionBy, 0);
                return GetOk(value);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }

        }

        [DALTATOAuthorizationAction()]
        [Route("GetDepartmentEvaluationType")]
        [HttpPost]
        public async Task<IActionResult> GetDepartmentEvaluationType(DepartmentEvaluationSearch search)
        {
            try
            {
                // The search object is passed to the service unchanged, and the result is returned
                // through GetOk.
                var res = _appService.GetDepartmentEvaluationType(search);
                return GetOk(res);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

    }
}
