/*
 * Manages the reasons for rejecting a hire, with create, read, update, delete and quick-search
 * endpoints over IReasonsRejectHiringService. Each write stamps audit fields on the DTO, assigns
 * LogData built from the request's IP address, user, menu and Windows user, and only then calls
 * the service. Create and update both go through Save(value, id), with 0 as the id on create and
 * the route id on update. Every service call here is made without await, and any exception inside
 * a try block is returned through the inherited GetProblem.
 */
#region

using System.Net;
using BLL.Recruitment._IAppServices;
using DALTATO.ExtensionMethods.Paging;
using Microsoft.AspNetCore.Mvc;
using Models.Recruitment;
using SharedKernel.Global.Dto;
using SharedKernel.Global;
using DALTATO.ApiCoreBase;
using DALTATO.ExtensionMethods;
using SharedKernel.Global.Filters;
using DALTATO.Integration;

#endregion

namespace API.AdditionalHR.Controllers.Recruitment
{
    public class RejectHiringController : DALTATOControllerBaseController
    {
        private readonly IReasonsRejectHiringService _appService;

        public RejectHiringController(IReasonsRejectHiringService appService,
            Microsoft.Extensions.Configuration.IConfiguration configuration,
            IIntegrationManagerForCore integrationManager) : base(configuration, integrationManager)
        {
            _appService = appService;
        }

        /// <summary>
        /// Get All RejectHirings
        /// </summary>
        [DALTATOPermissionAction(5102)]
        [HttpGet]
        public async Task<IActionResult> GetReasonsRejectHirings()
        {
            try
            {
                // The list action and the search action share permission code 5102, while
                // single-record reads and updates use 5104.
                var res = _appService.GetAll();
                return GetOk(res);
            }
            catch (Exception exp)
            {
                var res = await GetProblem(exp);
                return res;
            }
        }

        /// <summary>
        /// Get One RejectHiring By id
        /// </summary>
        [DALTATOPermissionAction(5104)]
        [HttpGet("{id}")]
        public async Task<IActionResult> Get(int id)
        {
            try
            {
                var res = _appService.GetById(id);
                return GetOk(res);
            }
            catch (Exception exp)
            {
                var res = await GetProblem(exp);
                return res;
            }
        }

        /// <summary>
        /// Update One RejectHiring
        /// </summary>
        [DALTATOPermissionAction(5104, 5106)]
        [HttpPut("{id}")]
        public async Task<IActionResult> Put(int id, ReasonsRejectHiringDto value)
        {
            // Modification audit fields are set before the try block, so a failure here escapes
            // the catch below.
            value.Audit = CreateModifyDto.CreateFactory(ActionBy, ActionDate, FillOptions.ModificationProperties);
            try
            {
                // LogData is assigned before Save so the service already holds this request's
                // audit context when it saves. The same preamble precedes every write in this
                // class.
                _appService.LogData = DAL.Recruitment.LogData.CreateLogData(IPAddress, ActionBy, MenuCode,
                    WinUserName, IsAuditingDataEnabled);

                // For example, a PUT with id 4 calls Save(value, 4). The result of Save is not
                // used, and the DTO is echoed back.
                _appService.Save(value, id);
                return GetOk(value);
            }
            catch (Exception exception)
            {
                var res = await GetProblem(exception);
                return res;
            }
        }

        /// <summary>
        /// Create One RejectHiring
        /// </summary>
        [DALTATOPermissionAction(5103, 5106)]
        [HttpPost]
        public async Task<IActionResult> Post([FromBody] ReasonsRejectHiringDto value)
        {
            value.Audit = CreateModifyDto.CreateFactory(ActionBy, ActionDate, FillOptions.CreationProperties);
            try
            {
                _appService.LogData = DAL.Recruitment.LogData.CreateLogData(IPAddress, ActionBy, MenuCode,
                    WinUserName, IsAuditingDataEnabled);

                // Passing 0 instead of a route id is what separates this call from the one in Put.
                _appService.Save(value, 0);
                return GetOk(value);
            }
            catch (Exception exception)
            {
                var res = await GetProblem(exception);
                return res;
            }
        }

        /// <summary>
        /// Remove One RejectHiring
        /// </summary>
        [DALTATOPermissionAction(5105)]
        [HttpDelete("{id}")]
        public async Task<IActionResult> Delete(int id)
        {
            try
            {
                _appService.LogData = DAL.Recruitment.LogData.CreateLogData(IPAddress, ActionBy, MenuCode,
                    WinUserName, IsAuditingDataEnabled);

                // The removed record is not returned; the response body is the HttpStatusCode.OK
                // enum value.
                _appService.Remove(id);
                return GetOk(HttpStatusCode.OK);
            }
            catch (Exception exception)
            {
                var res = await GetProblem(exception);
                return res;
            }
        }

        /// <summary>
        /// Get All RejectHiring with Search
        /// </summary>
        [DALTATOPermissionAction(5102)]
        [HttpPost]
        [Route("GetReasonsRejectHiringsSearch")]
        public async Task<IActionResult> GetReasonsRejectHiringsSearch(QuickSearchDto search)
        {
            try
            {
                // The search arrives as a POST with a QuickSearchDto and returns whatever
                // GetAllSearch produces.
                var result = _appService.GetAllSearch(search);
                return GetOk(result);
            }
            catch (Exception exp)
            {
                var res = await GetProblem(exp);
                return res;
            }
        }
    }
}
