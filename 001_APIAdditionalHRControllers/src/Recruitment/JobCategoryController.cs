/*
 * Serves job categories through IJobCategoryService: list, single read, create, update, delete and
 * paged quick search, plus two list actions with no permission attribute. Writes set the DTO's
 * Audit from the caller and the action time before the try block. They then assign LogData on the
 * service and call Save or Remove. Post passes 0 as the id, while Put passes the route id. Results
 * go back through GetOk, and exceptions raised inside a try block go to the awaited GetProblem.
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
    public class JobCategoryController : DALTATOControllerBaseController
    {
        /// <summary>
        /// Set once in the constructor and used by every action.
        /// </summary>
        private readonly IJobCategoryService _appService;

        public JobCategoryController(IJobCategoryService appService, IConfiguration configuration,
            IIntegrationManagerForCore integrationManager) : base(configuration, integrationManager)
        {
            _appService = appService;
        }

        [DALTATOPermissionAction(new int[] { 5003 })]
        [HttpGet]
        public async Task<IActionResult> GetJobCategory()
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

        [DALTATOPermissionAction(new int[] { 5005 })]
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

        [DALTATOPermissionAction(new int[] { 5005, 5007 })]
        [HttpPut("{id}")]
        public async Task<IActionResult> Put(int id, JobCategoryDto value)
        {
            // Built outside the try block, so an exception from CreateFactory bypasses GetProblem.
            value.Audit = SharedKernel.Global.Dto.CreateModifyDto.CreateFactory(ActionBy, ActionDate, SharedKernel.Global.FillOptions.ModificationProperties);

            try
            {
                _appService.LogData = DAL.Recruitment.LogData.CreateLogData(IPAddress, ActionBy, MenuCode,
                    WinUserName, IsAuditingDataEnabled);

                // The route id and the body are passed separately. The id inside the DTO is not
                // checked against the route.
                _appService.Save(value, id);

                return GetOk(value);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

        [DALTATOPermissionAction(new int[] { 5005, 5007 })]
        [HttpPost]
        public async Task<IActionResult> Post([FromBody] JobCategoryDto value)
        {
            // Uses CreationProperties where Put uses ModificationProperties. This action carries
            // the same permission codes as Put.
            value.Audit = SharedKernel.Global.Dto.CreateModifyDto.CreateFactory(ActionBy, ActionDate, SharedKernel.Global.FillOptions.CreationProperties);

            try
            {
                _appService.LogData = DAL.Recruitment.LogData.CreateLogData(IPAddress, ActionBy, MenuCode,
                    WinUserName, IsAuditingDataEnabled);

                // The 0 id sends the DTO down the same Save that Put calls with the route id.
                _appService.Save(value, 0);

                return GetOk(value);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

        [DALTATOPermissionAction(new int[] { 5006 })]
        [HttpDelete("{id}")]
        public async Task<IActionResult> Delete(int id)
        {
            try
            {
                _appService.LogData = DAL.Recruitment.LogData.CreateLogData(IPAddress, ActionBy, MenuCode,
                    WinUserName, IsAuditingDataEnabled);

                _appService.Remove(id);

                // Returns the HttpStatusCode.OK enum value as the payload.
                return GetOk(HttpStatusCode.OK);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

        [DALTATOPermissionAction(new int[] { 5003 })]
        [Route("GetJobCategorySearch")]
        [HttpPost]
        public async Task<IActionResult> GetJobCategorySearch(SharedKernel.Global.Dto.QuickSearchDto search)
        {
            try
            {
                // The search object passes through unchanged. GetAllSearch returns a PagingResult
                // of JobCategoryDto.
                PagingResult<JobCategoryDto> result = _appService.GetAllSearch(search);
                return GetOk(result);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

        [Route("GetAllJobsList")]
        [HttpGet]
        public async Task<IActionResult> GetAllJobsList()
        {
            try
            {
                // Calls a separate service query from GetAll and returns its result as is.
                var result = _appService.GetAllJobsList();
                return GetOk(result);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

        [Route("GetJobCategoryList")]
        [HttpGet]
        public async Task<IActionResult> GetJobCategoryList()
        {
            try
            {
                // Calls the same GetAll as GetJobCategory, so both routes return the same data.
                // This one just carries no permission attribute.
                var result = _appService.GetAll();
                return GetOk(result);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }
    }
}
