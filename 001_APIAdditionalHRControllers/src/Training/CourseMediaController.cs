/*
 * Provides HTTP endpoints for course media backed by ICourseMediaService, mixing synchronous and
 * awaited service calls. Single-item reads and both save paths are awaited, while GetAll, GetList,
 * Remove and GetAllSearch are called synchronously. Every service call is wrapped so that a thrown
 * exception becomes GetProblem's response. Before SaveAsync or Remove runs, the controller stamps
 * audit data on the DTO and sets the service's LogData. Callers fetch a single item by id plus
 * client code and branch id, and search with a SearchCourseMediaDto.
 */
using BLL.Training._IAppServices;
using DAL.Training.Model;
using Microsoft.AspNetCore.Mvc;
using Models.Training;
using SharedKernel.Global;
using SharedKernel.Global.Dto;
using SharedKernel.Global.Filters;
using SharedKernel.Global.Log;
using DALTATO.ApiCoreBase;
using DALTATO.ExtensionMethods.Paging;
using System.Net;


namespace API.AdditionalHR.Controllers.Training
{

    public class CourseMediaController : DALTATOControllerBaseController

    {
        /// <summary>
        /// Injected media service; all actions go through it.
        /// </summary>
        readonly ICourseMediaService _appService;

        /// <summary>
        /// Configuration and integration manager go to the base controller, which provides the
        /// request values used later in LogData.
        /// </summary>
        public CourseMediaController(ICourseMediaService appService, Microsoft.Extensions.Configuration.IConfiguration configuration, DALTATO.Integration.IIntegrationManagerForCore integrationManager) : base(configuration, integrationManager)
        {
            _appService = appService;

        }
        
        /// <summary>
        /// 		
        ///  Reads all CourseMedia entity		 
        /// </summary>
        /// <returns>
        /// Return list of <see cref="CourseMediaDto "/>.
        /// </returns>
        [DALTATOPermissionAction([24029])]
        [HttpGet]
        public async Task<IActionResult> GetCourseMedias()
        {
            try
            {

                // GetAll is synchronous here, even though other calls on this service are awaited.
                var result = _appService.GetAll();
                return GetOk(result);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

        /// <summary>
        /// 		 
        ///  Returns CourseMedia's list 
        /// </summary>
        /// <returns>
        ///  Returns list of CourseMedia.
        /// </returns>
        [HttpGet("GetList")]
        public async Task<IActionResult> GetList()
        {
            try
            {

                // Listing action with no DALTATOPermissionAction attribute, unlike
                // GetCourseMedias.
                var result = _appService.GetList();
                return GetOk(result);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }


        /// <summary>
        /// Gets CourseMedia by identifier.
        /// </summary>
        /// <param name="id">Id of CourseMedia.</param>
        /// <returns>
        /// Returns Json object of CourseMedia.
        /// </returns>
        [DALTATOPermissionAction([24029])]
        [HttpGet("GetById")]
        public async Task<IActionResult> Get(int id, int clientCode, int branchId)
        {
            try
            {

                // Unlike in CourseController, GetById is awaited, so the lookup finishes before
                // GetOk wraps its result, and its exceptions reach the catch.
                var result = await _appService.GetById(id, clientCode, branchId);
                return GetOk(result);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

        /// <summary>
        /// 		Updates the CourseMedia.
        /// </summary>
        /// <param name="id">Id of CourseMedia.</param>
        /// <param name="value">CourseMedia dto.</param>
        /// <returns>
        ///  Returns Json object of CourseMedia.
        /// </returns>
        [DALTATOPermissionAction([24031, 24033])]
        [HttpPut("{id}")]
        public async Task<IActionResult> Put(int id, CourseMediaDto value)
        {
            // ModificationProperties stamps the update; this line runs before the try.
            value.Audit = CreateModifyDto.CreateFactory(ActionBy, ActionDate, FillOptions.ModificationProperties);
            try
            {
                // LogData has to be in place before SaveAsync, which uses the service's current
                // LogData.
                _appService.LogData = LogData.CreateLogData(this.IPAddress, this.ActionBy, this.MenuCode, this.WinUserName, this.IsAuditingDataEnabled);
                // Awaited, so GetOk only runs after the save completes and any failure during it
                // lands in the catch.
                await _appService.SaveAsync(value, id);
                return GetOk(value);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

        /// <summary>
        /// 		Inserts a new CourseMedia.
        /// </summary>
        ///  <param name="value">CourseMedia dto.</param>
        ///  <returns>
        ///  Returns Json object of CourseMedia.
        /// </returns>
        [DALTATOPermissionAction([24030, 24033])]
        [HttpPost]
        public async Task<IActionResult> Post([FromBody] CourseMediaDto value)
        {
            value.Audit = CreateModifyDto.CreateFactory(ActionBy, ActionDate, FillOptions.CreationProperties);
            try
            {
                _appService.LogData = LogData.CreateLogData(this.IPAddress, this.ActionBy, this.MenuCode, this.WinUserName, this.IsAuditingDataEnabled);
                // The single-argument SaveAsync is the insert path; Put calls the overload that
                // also takes the route id.
                await _appService.SaveAsync(value);
                return GetOk(value);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

        /// <summary>
        /// 		Removes the CourseMedia by identifier.
        /// </summary>
        /// <param name="id">Id of CourseMedia.</param>
        /// <returns>
        ///HttpStatus.
        /// </returns>
        [DALTATOPermissionAction([24032])]
        [HttpDelete("{id}")]
        public async Task<IActionResult> Delete(int id)
        {
            try
            {
                _appService.LogData = LogData.CreateLogData(this.IPAddress, this.ActionBy, this.MenuCode, this.WinUserName, this.IsAuditingDataEnabled);
                // Remove stays synchronous, and nothing it returns is used.
                _appService.Remove(id);
                return GetOk(HttpStatusCode.OK);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

        [DALTATOPermissionAction([24029])]
        [HttpPost("GetCourseMediasSearch")]
        public async Task<IActionResult> GetCourseMediasSearch(SearchCourseMediaDto search)
        {
            try
            {

                // The result type is left to inference here, while the other search actions name
                // their PagingResult type explicitly.
                var result = _appService.GetAllSearch(search);
                return GetOk(result);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }


    }
}
