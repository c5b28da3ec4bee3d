/*
 * Saves and queries the appraisal elements assigned to departments, and lists the appraisal
 * elements for positions. Each action carries the authorization attribute and delegates to the
 * injected department appraisal element service. Exceptions are returned through the base
 * controller's GetProblem. The save action stamps audit fields on the DTO before the try block,
 * sets LogData on the service, saves, and then echoes the same DTO object back to the caller. Both
 * queries use POST, so their search criteria arrive in the request body.
 */
using API.AdditionalHR.Controllers;
using BLL.PMS._IAppServices;
using BLL.PMS._IAppServices.Appraisal;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Hosting;
using Models.PMS;
using Models.PMS.Appraisal;
using Newtonsoft.Json;
using SharedKernel.Global.Filters;
using DALTATO.ApiCoreBase;
using DALTATO.Integration;
using System;
using System.Threading.Tasks;

namespace API.AdditionalHR.Controllers.PMS.Appraisal
{
    public class DepartmentAppraisalElementController : DALTATOControllerBaseController
    {
        private readonly IDepartmentAppraisalElementAppService _appService;

        public DepartmentAppraisalElementController(IDepartmentAppraisalElementAppService appService,
                                                    IConfiguration configuration,
                                                    IIntegrationManagerForCore integrationManager)
                                    : base(configuration, integrationManager)
        {
            _appService = appService;
        }

        [DALTATOAuthorizationAction()]
        [HttpPost]
        public async Task<IActionResult> Post([FromBody] DepartmentAppraisalElementDto value)
        {
            // FillProperties is called twice with the same user, date and branch. The first call
            // uses the creation option and the second uses the modification option, so both sets
            // of audit fields carry this request's values. These calls run before the try block,
            // so an exception here is not caught by the GetProblem handler.
            value.FillProperties(ActionBy, ActionDate, DAL.PMS.ApplicationContext.ConnectionManager.Branch, SharedKernel.Global.FillOptions.CreationProperties);
            value.FillProperties(ActionBy, ActionDate, DAL.PMS.ApplicationContext.ConnectionManager.Branch, SharedKernel.Global.FillOptions.ModificationProperties);

            try
            {
                _appService.LogData = DAL.PMS.LogData.CreateLogData(IPAddress, ActionBy, MenuCode, WinUserName, IsAuditingDataEnabled);

                // The service's return value, if any, is ignored. The response body is the
                // submitted DTO, including the audit fields set above and anything the save
                // changed on that object.
                _appService.SaveDepartmentAppraisalElements(value);
                return GetOk(value);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }

        }

        [DALTATOAuthorizationAction()]
        [Route("GetDepartmentAppraisalElements")]
        [HttpPost]
        public async Task<IActionResult> GetDepartmentAppraisalElements(DepartmentAppraisalElementDto search)
        {
            try
            {
                // The same DTO type used for saving serves as the search criteria for this query.
                var res = _appService.GetDepartmentAppraisalElements(search);
                return GetOk(res);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }


        [DALTATOAuthorizationAction()]
        [Route("GetPositionsAppraisalElements")]
        [HttpPost]
        public async Task<IActionResult> GetPositionsAppraisalElements(PositionsAppraisalElementSrch search)
        {
            try
            {
                // Position-level elements use their own search type,
                // PositionsAppraisalElementSrch, passed through to the service unchanged.
                var res = _appService.GetPositionsAppraisalElements(search);
                return GetOk(res);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

    }
}
