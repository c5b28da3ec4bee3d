/*
 * Provides create, read, update, delete and search endpoints for course categories on top of
 * ICourseCategoryService. Every action wraps its service call in a try and turns any exception
 * from that call into GetProblem's response. Write actions first attach an audit stamp to the
 * incoming DTO. They then copy request details (IP address, user, menu code, Windows user name,
 * auditing flag) into the service's LogData property, and only then call Save or Remove. That
 * order matters because the service reads LogData from its own state rather than receiving it as
 * an argument.
 */
using BLL.Training._IAppServices;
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

    public class CourseCategoryController : DALTATOControllerBaseController

    {
        /// <summary>
        /// The injected category service; every endpoint delegates to it.
        /// </summary>
        readonly ICourseCategoryService _appService;

        /// <summary>
        /// The base constructor receives configuration and the integration manager; the request
        /// values used by the write actions come from that base class.
        /// </summary>
        public CourseCategoryController(ICourseCategoryService appService, Microsoft.Extensions.Configuration.IConfiguration configuration, DALTATO.Integration.IIntegrationManagerForCore integrationManager) : base(configuration, integrationManager)
        {
            _appService = appService;

        }
        
        /// <summary>
        /// 		
        ///  Reads all CourseCategory entity		 
        /// </summary>
        /// <returns>
        /// Return list of <see cref="CourseCategoryGridDto "/>.
        /// </returns>
        [DALTATOPermissionAction([24001])]
        [HttpGet]
        public async Task<IActionResult> GetCourseCategorys()
        {
            try
            {

                // GetAll runs synchronously and its result is handed to GetOk without change.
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
        ///  Returns CourseCategory's list 
        /// </summary>
        /// <returns>
        ///  Returns list of CourseCategory.
        /// </returns>
        [HttpGet("GetList")]
        public async Task<IActionResult> GetList()
        {
            try
            {

                // GetList is the lightweight listing; unlike GetCourseCategorys, it has no
                // DALTATOPermissionAction attribute.
                var result = _appService.GetList();
                return GetOk(result);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }


        /// <summary>
        /// Gets CourseCategory by identifier.
        /// </summary>
        /// <param name="id">Id of CourseCategory.</param>
        /// <returns>
        /// Returns Json object of CourseCategory.
        /// </returns>
        [DALTATOPermissionAction([24001])]
        [HttpGet("{id}")]
        public async Task<IActionResult> Get(int id)
        {
            try
            {

                // The id is taken from the route template {id} and handed directly to GetById.
                var result = _appService.GetById(id);
                return GetOk(result);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

        /// <summary>
        /// 		Updates the CourseCategory.
        /// </summary>
        /// <param name="id">Id of CourseCategory.</param>
        /// <param name="value">CourseCategory dto.</param>
        /// <returns>
        ///  Returns Json object of CourseCategory.
        /// </returns>
        [DALTATOPermissionAction([24003, 24005])]
        [HttpPut("{id}")]
        public async Task<IActionResult> Put(int id, CourseCategoryDto value)
        {
            // Built before the try block with ModificationProperties, so a failure while building
            // the stamp bypasses GetProblem.
            value.Audit = CreateModifyDto.CreateFactory(ActionBy, ActionDate, FillOptions.ModificationProperties);
            try
            {
                // Set on the shared service property before Save; skipping it would leave the
                // service with whatever LogData it held before.
                _appService.LogData = LogData.CreateLogData(this.IPAddress, this.ActionBy, this.MenuCode, this.WinUserName, this.IsAuditingDataEnabled);
                // The two-argument Save receives both the route id and the DTO; Post uses the
                // overload without an id.
                _appService.Save(value, id);
                // The caller gets back its own DTO with the audit stamp attached.
                return GetOk(value);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

        /// <summary>
        /// 		Inserts a new CourseCategory.
        /// </summary>
        ///  <param name="value">CourseCategory dto.</param>
        ///  <returns>
        ///  Returns Json object of CourseCategory.
        /// </returns>
        [DALTATOPermissionAction([24002, 24005])]
        [HttpPost]
        public async Task<IActionResult> Post([FromBody] CourseCategoryDto value)
        {
            // Uses CreationProperties so that the creation fields of the audit record are filled
            // for a new category.
            value.Audit = CreateModifyDto.CreateFactory(ActionBy, ActionDate, FillOptions.CreationProperties);
            try
            {
                // LogData again precedes the write call, matching the order in Put and Delete.
                _appService.LogData = LogData.CreateLogData(this.IPAddress, this.ActionBy, this.MenuCode, this.WinUserName, this.IsAuditingDataEnabled);
                _appService.Save(value);
                return GetOk(value);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

        /// <summary>
        /// 		Removes the CourseCategory by identifier.
        /// </summary>
        /// <param name="id">Id of CourseCategory.</param>
        /// <returns>
        ///HttpStatus.
        /// </returns>
        [DALTATOPermissionAction([24004])]
        [HttpDelete("{id}")]
        public async Task<IActionResult> Delete(int id)
        {
            try
            {
                _appService.LogData = LogData.CreateLogData(this.IPAddress, this.ActionBy, this.MenuCode, this.WinUserName, this.IsAuditingDataEnabled);
                // Remove takes only the id. GetOk then sends HttpStatusCode.OK as the payload.
                _appService.Remove(id);
                return GetOk(HttpStatusCode.OK);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

        /// <summary>
        /// POST rather than GET because the QuickSearchDto criteria travel in the request. The
        /// result is a PagingResult of CourseCategoryGridDto.
        /// </summary>
        [DALTATOPermissionAction([24001])]
        [HttpPost("GetCourseCategorysSearch")]
        public async Task<IActionResult> GetCourseCategorysSearch(QuickSearchDto search)
        {
            try
            {

                PagingResult<CourseCategoryGridDto> result = _appService.GetAllSearch(search);
                return GetOk(result);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }


    }
}
