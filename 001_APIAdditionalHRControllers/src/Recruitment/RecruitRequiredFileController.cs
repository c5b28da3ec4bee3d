/*
 * Provides create, read, update, delete and quick-search endpoints for recruitment required-file
 * records, backed by IRecruitRequiredFilesService. Write actions stamp the DTO with audit fields
 * from the base controller's ActionBy and ActionDate, attach log data to the service, and then
 * call Save or Remove, in that order. Create and update share one Save method and differ only in
 * the id passed and the audit fields filled. Errors raised inside each try block become a response
 * through the inherited GetProblem.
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
using SharedKernel.Global.Filters;
using DALTATO.Integration;

#endregion

namespace API.AdditionalHR.Controllers.Recruitment
{
    public class RecruitRequiredFileController : DALTATOControllerBaseController
    {
        private readonly IRecruitRequiredFilesService _appService;

        public RecruitRequiredFileController(IRecruitRequiredFilesService appService,
            Microsoft.Extensions.Configuration.IConfiguration configuration,
            IIntegrationManagerForCore integrationManager) : base(configuration, integrationManager)
        {
            _appService = appService;
        }

        /// <summary>
        /// Get All Recruitment File
        /// </summary>
        [DALTATOPermissionAction(5137)]
        [HttpGet]
        public async Task<IActionResult> GetRecruitRequiredFiles()
        {
            try
            {
                // GetAll is not awaited here, while GetById, Save and Remove below are awaited.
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
        /// Get One Recruitment File By id
        /// </summary>
        [DALTATOPermissionAction(5139)]
        [HttpGet("{id}")]
        public async Task<IActionResult> Get(int id)
        {
            try
            {
                var res = await _appService.GetById(id);
                return GetOk(res);
            }
            catch (Exception exp)
            {
                var res = await GetProblem(exp);
                return res;
            }
        }

        /// <summary>
        /// Update One Recruitment File
        /// </summary>
        [DALTATOPermissionAction(5139, 5141)]
        [HttpPut("{id}")]
        public async Task<IActionResult> Put(int id, RecruitRequiredFilesDto value)
        {
            // Fills only the modification audit properties. This line sits outside the try block,
            // so an exception here, such as one from a null body, is not routed through
            // GetProblem.
            value.Audit = CreateModifyDto.CreateFactory(ActionBy, ActionDate, FillOptions.ModificationProperties);
            try
            {
                _appService.LogData = DAL.Recruitment.LogData.CreateLogData(IPAddress, ActionBy, MenuCode,
                    WinUserName, IsAuditingDataEnabled);
                // Save receives the id taken from the route; for example, a PUT with id 7 calls
                // Save(value, 7).
                await _appService.Save(value, id);
                // Echoes the DTO as it stands after Save, including the audit values set above.
                return GetOk(value);
            }
            catch (Exception exception)
            {
                var res = await GetProblem(exception);
                return res;
            }
        }

        /// <summary>
        /// Create One Recruitment File
        /// </summary>
        [DALTATOPermissionAction(5138, 5141)]
        [HttpPost]
        public async Task<IActionResult> Post([FromBody] RecruitRequiredFilesDto value)
        {
            // Fills the creation audit properties instead of the modification ones. As in Put,
            // this runs before the try block.
            value.Audit = CreateModifyDto.CreateFactory(ActionBy, ActionDate, FillOptions.CreationProperties);
            try
            {
                _appService.LogData = DAL.Recruitment.LogData.CreateLogData(IPAddress, ActionBy, MenuCode,
                    WinUserName, IsAuditingDataEnabled);
                // Apart from the audit fill, passing 0 instead of a route id is the only
                // difference from the Save call in Put.
                await _appService.Save(value, 0);
                return GetOk(value);
            }
            catch (Exception exception)
            {
                var res = await GetProblem(exception);
                return res;
            }
        }

        /// <summary>
        /// Remove One Recruitment File
        /// </summary>
        [DALTATOPermissionAction(5140)]
        [HttpDelete("{id}")]
        public async Task<IActionResult> Delete(int id)
        {
            try
            {
                _appService.LogData = DAL.Recruitment.LogData.CreateLogData(IPAddress, ActionBy, MenuCode,
                    WinUserName, IsAuditingDataEnabled);
                await _appService.Remove(id);
                // The response body is the HttpStatusCode.OK enum value, not the removed record.
                return GetOk(HttpStatusCode.OK);
            }
            catch (Exception exception)
            {
                var res = await GetProblem(exception);
                return res;
            }
        }

        /// <summary>
        /// Get All RecruitmentFile with Search
        /// </summary>
        [DALTATOPermissionAction(5137)]
        [HttpPost]
        [Route("GetRecruitRequiredFilesSearch")]
        public async Task<IActionResult> GetRecruitRequiredFilesSearch(QuickSearchDto search)
        {
            try
            {
                // The search arrives as a POST carrying a QuickSearchDto. It is gated by the same
                // permission code, 5137, as the plain list action.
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
