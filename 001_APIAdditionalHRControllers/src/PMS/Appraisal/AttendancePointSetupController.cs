/*
 * Handles attendance point setups through IAttendancePointSetupAppService: read by id, create,
 * update, delete, a paged search, and a list of point penalties. Each action wraps its service
 * call in the same try/catch, returning GetOk on success and awaiting GetProblem on failure.
 * Writes fill the audit fields with ActionBy, ActionDate and ConnectionManager.Branch, then set
 * LogData, then call the service.
 */
using BLL.PMS._IAppServices.Appraisal;
using DAL.PMS.ApplicationContext;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Configuration;
using Models.PMS.Appraisal;
using SharedKernel.Global;
using SharedKernel.Global.Dto;
using SharedKernel.Global.Filters;
using DALTATO.ApiCoreBase;
using DALTATO.ExtensionMethods.Paging;
using DALTATO.Integration;
using System;
using System.Threading.Tasks;

namespace API.AdditionalHR.Controllers.PMS.Appraisal
{
    public class AttendancePointSetupController : DALTATOControllerBaseController
    {
        /// <summary>
        /// Injected once per controller; the write actions assign its LogData before use, so that
        /// property holds the latest request's audit context.
        /// </summary>
        private readonly IAttendancePointSetupAppService _appService;

        public AttendancePointSetupController(IAttendancePointSetupAppService appService, IConfiguration configuration, IIntegrationManagerForCore integrationManager) : base(configuration, integrationManager)
        {
            _appService = appService;
        }

        [HttpGet("{id}")]
        public async Task<IActionResult> Get(int id)
        {
            try
            {
                var result = _appService.GetById(id);
                return GetOk(result);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

        [DALTATOAuthorizationAction]
        [HttpPut("{id}")]
        public async Task<IActionResult> Put(int id, AttendancePointSetupDto value)
        {
            try
            {
                // Stamps the DTO with the server-side user, time and branch before LogData is set
                // and Save is called.
                value.FillProperties(ActionBy, ActionDate, ConnectionManager.Branch, FillOptions.ModificationProperties);
                _appService.LogData = DAL.PMS.LogData.CreateLogData(IPAddress, ActionBy, MenuCode, WinUserName, IsAuditingDataEnabled);
                // The route id, not an id inside the body, is the key argument; Post passes 0 here
                // instead.
                _appService.Save(value, id);
                return GetOk(value);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

        [DALTATOAuthorizationAction]
        [HttpPost]
        public async Task<IActionResult> Post([FromBody] AttendancePointSetupDto value)
        {
            try
            {
                value.FillProperties(ActionBy, ActionDate, ConnectionManager.Branch, FillOptions.CreationProperties);
                _appService.LogData = DAL.PMS.LogData.CreateLogData(IPAddress, ActionBy, MenuCode, WinUserName, IsAuditingDataEnabled);
                // Identical to Put apart from CreationProperties and the 0 id argument.
                _appService.Save(value, 0);
                return GetOk(value);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

        [DALTATOAuthorizationAction]
        [HttpDelete("{id}")]
        public async Task<IActionResult> Delete(int id)
        {
            try
            {
                _appService.LogData = DAL.PMS.LogData.CreateLogData(IPAddress, ActionBy, MenuCode, WinUserName, IsAuditingDataEnabled);
                _appService.Remove(id);
                // Returns the HttpStatusCode.OK enum value as the body.
                return GetOk(System.Net.HttpStatusCode.OK);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

        [DALTATOAuthorizationAction]
        [HttpPost]
        [Route("GetAttendancePointSetupSearch")]
        public async Task<IActionResult> GetAttendancePointSetupSearch(QuickSearchDto search)
        {
            try
            {
                // The QuickSearchDto goes straight to GetAll, and its PagingResult is returned as
                // is.
                PagingResult<AttendancePointSetupDto> result = _appService.GetAll(search);
                return GetOk(result);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }
        [HttpGet]
        [Route("GetPointPenalties")]
        public async Task<IActionResult> GetPointPenalties()
        {
            try
            {
                // Takes no input and returns the penalty list exactly as the service gives it;
                // unlike the writes and the search, this lookup has no authorization attribute.
                var list = _appService.GetPointPenalties();
                return GetOk(list);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }
    }
}
