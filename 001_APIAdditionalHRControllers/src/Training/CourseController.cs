/*
 * Handles HTTP requests for courses through ICourseService and answers with GetOk, or with
 * GetProblem when the wrapped call throws. Reads differ from the category and academic-year
 * controllers: the list can be narrowed by an optional course category code, and a single course
 * is fetched by id together with a client code and a branch id. Writes stamp audit data on the
 * DTO, set the service's LogData, and then call Save or Remove, in that order. Paged search takes
 * a SearchCourseDto.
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

    public class CourseController : DALTATOControllerBaseController

    {
        /// <summary>
        /// Injected course service used by every action.
        /// </summary>
        readonly ICourseService _appService;

        /// <summary>
        /// Configuration and the integration manager are passed up to the base controller, which
        /// exposes the caller details used in the writes.
        /// </summary>
        public CourseController(ICourseService appService, Microsoft.Extensions.Configuration.IConfiguration configuration, DALTATO.Integration.IIntegrationManagerForCore integrationManager) : base(configuration, integrationManager)
        {
            _appService = appService;

        }
        
        /// <summary>
        /// 		
        ///  Reads all Course entity		 
        /// </summary>
        /// <returns>
        /// Return list of <see cref="CourseGridDto "/>.
        /// </returns>
        [DALTATOPermissionAction([24017])]
        [HttpGet]
        public async Task<IActionResult> GetCourses()
        {
            try
            {

                // All courses come from one synchronous GetAll call.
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
        ///  Returns Course's list 
        /// </summary>
        /// <returns>
        ///  Returns list of Course.
        /// </returns>
        [HttpGet("GetList")]
        public async Task<IActionResult> GetList(int? courseCategoryCode)
        {
            try
            {

                // courseCategoryCode is optional; when the request omits it, GetList receives
                // null, and any filtering on it is left to the service.
                var result = _appService.GetList(courseCategoryCode);
                return GetOk(result);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }


        /// <summary>
        /// Gets Course by identifier.
        /// </summary>
        /// <param name="id">Id of Course.</param>
        /// <returns>
        /// Returns Json object of Course.
        /// </returns>
        [DALTATOPermissionAction([24017])]
        [HttpGet("GetById")]
        public async Task<IActionResult> Get(int id, int clientCode, int branchId)
        {
            try
            {

                // The route is the fixed segment GetById with no placeholders, so id, clientCode
                // and branchId are bound from the query string rather than the path. Delete, by
                // contrast, takes only the id.
                var result = _appService.GetById(id, clientCode, branchId);
                return GetOk(result);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

        /// <summary>
        /// 		Updates the Course.
        /// </summary>
        /// <param name="id">Id of Course.</param>
        /// <param name="value">Course dto.</param>
        /// <returns>
        ///  Returns Json object of Course.
        /// </returns>
        [DALTATOPermissionAction([24019, 24021])]
        [HttpPut("{id}")]
        public async Task<IActionResult> Put(int id, CourseDto value)
        {
            // Audit uses ModificationProperties and is assigned before the try, outside
            // GetProblem's reach.
            value.Audit = CreateModifyDto.CreateFactory(ActionBy, ActionDate, FillOptions.ModificationProperties);
            try
            {
                // The service reads caller details from LogData, so this assignment must come
                // before Save.
                _appService.LogData = LogData.CreateLogData(this.IPAddress, this.ActionBy, this.MenuCode, this.WinUserName, this.IsAuditingDataEnabled);
                // Route id and DTO both go to Save; the single-argument form is used by Post.
                _appService.Save(value, id);
                // Echoes the submitted DTO, with its audit stamp, as the response.
                return GetOk(value);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

        /// <summary>
        /// 		Inserts a new Course.
        /// </summary>
        ///  <param name="value">Course dto.</param>
        ///  <returns>
        ///  Returns Json object of Course.
        /// </returns>
        [DALTATOPermissionAction([24018, 24021])]
        [HttpPost]
        public async Task<IActionResult> Post([FromBody] CourseDto value)
        {
            // CreationProperties fills the creation side of the audit record for a new course.
            value.Audit = CreateModifyDto.CreateFactory(ActionBy, ActionDate, FillOptions.CreationProperties);
            try
            {
                // Same LogData step as Put, needed before the insert.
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
        /// 		Removes the Course by identifier.
        /// </summary>
        /// <param name="id">Id of Course.</param>
        /// <returns>
        ///HttpStatus.
        /// </returns>
        [DALTATOPermissionAction([24020])]
        [HttpDelete("{id}")]
        public async Task<IActionResult> Delete(int id)
        {
            try
            {
                _appService.LogData = LogData.CreateLogData(this.IPAddress, this.ActionBy, this.MenuCode, this.WinUserName, this.IsAuditingDataEnabled);
                // Only the id is passed to Remove, with no client code or branch id. The response
                // payload is HttpStatusCode.OK.
                _appService.Remove(id);
                return GetOk(HttpStatusCode.OK);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

        /// <summary>
        /// The search takes a SearchCourseDto rather than the QuickSearchDto used for categories,
        /// and returns a PagingResult of CourseGridDto.
        /// </summary>
        [DALTATOPermissionAction([24017])]
        [HttpPost("GetCoursesSearch")]
        public async Task<IActionResult> GetCoursesSearch(SearchCourseDto search)
        {
            try
            {

                PagingResult<CourseGridDto> result = _appService.GetAllSearch(search);
                return GetOk(result);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }


    }
}
