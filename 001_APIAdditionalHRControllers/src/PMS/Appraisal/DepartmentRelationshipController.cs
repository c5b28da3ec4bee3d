/*
 * Saves and looks up relationships between departments. Post saves a DepartmentRelationshipDto.
 * GetByDepartment reads by location, section, department and related department codes.
 * GetRelatedDepartmentLst lists the departments related to one department code. Each action
 * delegates to the injected department relationship service and reports exceptions through the
 * base controller's GetProblem.
 */
using API.AdditionalHR.Controllers;
using BLL.PMS._IAppServices;
using BLL.PMS._IAppServices.Appraisal;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Configuration;
using Models.PMS.Appraisal;
using SharedKernel.Global.Filters;
using DALTATO.ApiCoreBase;
using DALTATO.DateUtilities;
using DALTATO.Integration;
using System;
using System.Threading.Tasks;

namespace API.AdditionalHR.Controllers.PMS.Appraisal
{
    public class DepartmentRelationshipController : DALTATOControllerBaseController
    {
        private readonly IDepartmentRelationshipAppService _appService;

        public DepartmentRelationshipController(IDepartmentRelationshipAppService appService,
                                                      IConfiguration configuration,
                                                      IIntegrationManagerForCore integrationManager)
                                    : base(configuration, integrationManager)
        {
            _appService = appService;
        }

        [DALTATOAuthorizationAction()]
        [HttpPost]
        public async Task<IActionResult> Post([FromBody] DepartmentRelationshipDto value)
        {
            // Uses the two-argument FillProperties overload, which takes only the user and date,
            // unlike the PMS controllers that also pass a branch and fill option. The call runs
            // before the try block.
            value.FillProperties(ActionBy, ActionDate);

            try
            {
                // This assignment must come before Save so that the service call runs with this
                // request's log data.
                _appService.LogData = DAL.PMS.LogData.CreateLogData(IPAddress, ActionBy, MenuCode, WinUserName, IsAuditingDataEnabled);
                _appService.Save(value);
                // The response body is the submitted DTO object.
                return GetOk(value);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }

        }


        [DALTATOAuthorizationAction()]
        [Route("GetByDepartment")]
        [HttpGet]
        public async Task<IActionResult> GetByDepartment(byte locationCode, string sectionCode, string departmentCode, string relatedDepartmentCode)
        {
            try
            {
                var res = _appService.GetByDepartment(locationCode, sectionCode, departmentCode, relatedDepartmentCode);
                return GetOk(res);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

        /// <summary>
        /// Unlike the other two actions in this controller, this one has no authorization
        /// attribute.
        /// </summary>
        [Route("GetRelatedDepartmentLst")]
        [HttpGet]
        public async Task<IActionResult> GetRelatedDepartmentLst(string departmentCode)
        {
            try
            {
                var res = _appService.GetRelatedDepartmentLst(departmentCode);
                return GetOk(res);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }
    }
}
