/*
 * Provides list, single read, create, update, delete and paged quick search over
 * IPersonalInterviewStagesService. Writes replace the DTO's Audit with a CreateModifyDto built
 * from the caller and the action time. They then assign LogData on the service and call Save or
 * Remove. Create and update share Save and differ only in the id passed, which is 0 for Post.
 * Every action answers through GetOk, and exceptions thrown inside a try block go to the awaited
 * GetProblem.
 */
using BLL.Recruitment._IAppServices;
using DAL.Recruitment;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Configuration;
using Models.Recruitment;
using SharedKernel.Global.Filters;
using DALTATO.ApiCoreBase;
using DALTATO.ExtensionMethods.Paging;
using DALTATO.Integration;
using System;
using System.Net;
using System.Threading.Tasks;

namespace API.AdditionalHR.Controllers.Recruitment
{
    public class JobApplyStepsController : DALTATOControllerBaseController
    {
        /// <summary>
        /// Set once in the constructor. All actions delegate to it.
        /// </summary>
        private readonly IPersonalInterviewStagesService _appService;

        public JobApplyStepsController(IPersonalInterviewStagesService appService, IConfiguration configuration,
            IIntegrationManagerForCore integrationManager) : base(configuration, integrationManager)
        {
            _appService = appService;
        }

        /// <summary>
        /// Shares permission code 5058 with the quick search at the bottom of the controller.
        /// </summary>
        [DALTATOPermissionAction(new int[] { 5058 })]
        [HttpGet]
        public async Task<IActionResult> GetPersonalInterviewStagess()
        {
            try
            {
                var result = _appService.GetAll();
                return GetOk(result);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

        [DALTATOPermissionAction(new int[] { 5061 })]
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

        [DALTATOPermissionAction(new int[] { 5061, 5059 })]
        [HttpPut("{id}")]
        public async Task<IActionResult> Put(int id, PersonalInterviewStagesDto value)
        {
            // This line runs before the try block. If building the audit object throws, GetProblem
            // never sees the exception and the framework handles it instead.
            value.Audit = SharedKernel.Global.Dto.CreateModifyDto.CreateFactory(ActionBy, ActionDate, SharedKernel.Global.FillOptions.ModificationProperties);

            try
            {
                // Assigned to the service before Save, so the call carries this request's IP,
                // user, menu code, Windows user name and auditing flag.
                _appService.LogData = DAL.Recruitment.LogData.CreateLogData(IPAddress, ActionBy, MenuCode,
                    WinUserName, IsAuditingDataEnabled);

                // The route id is passed separately from the body. The DTO's own id is not
                // consulted here.
                _appService.Save(value, id);

                return GetOk(value);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

        [DALTATOPermissionAction(new int[] { 5060, 5059 })]
        [HttpPost]
        public async Task<IActionResult> Post([FromBody] PersonalInterviewStagesDto value)
        {
            // FillOptions.CreationProperties fills the creation side of the audit, while Put uses Save for the
            // modification side.
            value.Audit = SharedKernel.Global.Dto.CreateModifyDto.CreateFactory(ActionBy, ActionDate, SharedKernel.Global.FillOptions.CreationProperties);

            try
            {
                _appService.LogData = DAL.Recruitment.LogData.CreateLogData(IPAddress, ActionBy, MenuCode,
                    WinUserName, IsAuditingDataEnabled);

                // The 0 here is the only argument that separates creation from the Put path.
                _appService.Save(value, 0);

                return GetOk(value);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

        [DALTATOPermissionAction(new int[] { 5062 })]
        [HttpDelete("{id}")]
        public async Task<IActionResult> Delete(int id)
        {
            try
            {
                _appService.LogData = DAL.Recruitment.LogData.CreateLogData(IPAddress, ActionBy, MenuCode,
                    WinUserName, IsAuditingDataEnabled);

                // LogData is set on the line above first, so the removal runs with this request's
                // audit context.
                _appService.Remove(id);

                // The payload is the HttpStatusCode.OK value itself. The removed record is not
                // returned.
                return GetOk(HttpStatusCode.OK);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

        [DALTATOPermissionAction(new int[] { 5058 })]
        [Route("GetPersonalInterviewStagessSearch")]
        [HttpPost]
        public async Task<IActionResult> GetPersonalInterviewStagessSearch(
            SharedKernel.Global.Dto.QuickSearchDto search)
        {
            try
            {
                // The QuickSearchDto goes straight to GetAllSearch, which does the filtering and
                // paging.
                PagingResult<PersonalInterviewStagesDto> result = _appService.GetAllSearch(search);
                return GetOk(result);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }
    }
}
