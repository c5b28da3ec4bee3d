/*
 * Serves measure categories over HTTP through plain CRUD actions, a paged quick search and two
 * employee-based lookups. Each action forwards to IMeasureCategoryAppService and wraps the result
 * with GetOk or, on any exception, with GetProblem. Write actions keep a fixed order: stamp the
 * DTO's Audit with the caller and time from the base class, assign the service's LogData for this
 * request, then call Save or Remove. LogData is a property on the service rather than an argument,
 * so a write made without assigning it first would run with whatever value the service already
 * held. The CRUD and search actions carry DALTATOAuthorizationAction; the two employee lookups do
 * not.
 */
using BLL.PMS._IAppServices;
using DAL.Training;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Configuration;
using Models.PMS;
using SharedKernel.Global.Filters;
using DALTATO.ApiCoreBase;
using DALTATO.ExtensionMethods.Paging;
using DALTATO.Integration;
using System;
using System.Collections.Generic;
using System.Net;
using System.Threading.Tasks;

namespace API.AdditionalHR.Controllers.PMS
{
    /// <summary>
    /// Defines the <see cref="MeasureCategoryController" />
    /// </summary>
    public class MeasureCategoryController : DALTATOControllerBaseController
    {
        #region Constructors
        /// <summary>
        /// Initializes a new instance of the <see cref="MeasureCategoryController"/> class.
        /// </summary>
        /// <param name="appService">القيمة</param>
        private readonly IMeasureCategoryAppService _appService;
        /// <summary>
        /// Only the app service is kept; configuration and the integration manager are handed to
        /// the base controller.
        /// </summary>
        public MeasureCategoryController(IMeasureCategoryAppService appService, IConfiguration configuration, IIntegrationManagerForCore integrationManager) : base(configuration, integrationManager)
        {
            _appService = appService;
        }
        #endregion

        /// <summary>
        /// The GetMeasureCategorys
        /// </summary>
        /// <returns>The <see cref="Task{IActionResult}"/></returns>
        #region HttpActions

        [DALTATOAuthorizationAction]
        [HttpGet]
        public async Task<IActionResult> GetMeasureCategorys()
        {
            try
            {
                // Returns every category at once; GetMeasureCategorysSearch is the paged
                // alternative.
                IList<MeasureCategoryDto> list = _appService.GetAll();
                return GetOk(list);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

        /// <summary>
        /// The Get
        /// </summary>
        /// <param name="id">The id<see cref="int"/></param>
        /// <returns>The <see cref="Task{IActionResult}"/></returns>
        [DALTATOAuthorizationAction]
        [HttpGet("{id}")]
        public async Task<IActionResult> Get(int id)
        {
            try
            {
                MeasureCategoryDto MeasureCategoryDto = _appService.GetById(id);
                return GetOk(MeasureCategoryDto);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

        /// <summary>
        /// The Put
        /// </summary>
        /// <param name="id">The id<see cref="int"/></param>
        /// <param name="value">The value<see cref="MeasureCategoryDto"/></param>
        /// <returns>The <see cref="Task{IActionResult}"/></returns>
        [DALTATOAuthorizationAction]
        [HttpPut("{id}")]
        public async Task<IActionResult> Put(int id, MeasureCategoryDto value)
        {
            // This update fills modification properties, while Post fills creation properties. The
            // assignment sits before the try block, so a null body throws outside it and bypasses
            // GetProblem.
            value.Audit = SharedKernel.Global.Dto.CreateModifyDto.CreateFactory(ActionBy, ActionDate, SharedKernel.Global.FillOptions.ModificationProperties);
            try
            {
                // LogData is built from the request's IP address, user, menu code, Windows user
                // name and auditing switch, all read from the base controller, and must be set
                // before Save so the write carries this caller's context.
                _appService.LogData = DAL.PMS.LogData.CreateLogData(IPAddress, ActionBy, MenuCode, WinUserName, IsAuditingDataEnabled);
                // The route id and body are passed together, so the service decides which record
                // to update.
                _appService.Save(value, id);
                return GetOk(value);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

        /// <summary>
        /// The Post
        /// </summary>
        /// <param name="value">The value<see cref="MeasureCategoryDto"/></param>
        /// <returns>The <see cref="Task{IActionResult}"/></returns>
        [DALTATOAuthorizationAction]
        [HttpPost]
        public async Task<IActionResult> Post([FromBody] MeasureCategoryDto value)
        {
            // Creation properties are filled for a new record; because this line also precedes the
            // try, a null body fails here the same way as in Put.
            value.Audit = SharedKernel.Global.Dto.CreateModifyDto.CreateFactory(ActionBy, ActionDate, SharedKernel.Global.FillOptions.CreationProperties);
            try
            {
                _appService.LogData = DAL.PMS.LogData.CreateLogData(IPAddress, ActionBy, MenuCode, WinUserName, IsAuditingDataEnabled);
                _appService.Save(value);
                return GetOk(value);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

        /// <summary>
        /// The Delete
        /// </summary>
        /// <param name="id">The id<see cref="int"/></param>
        /// <returns>The <see cref="Task{IActionResult}"/></returns>
        [DALTATOAuthorizationAction]
        [HttpDelete("{id}")]
        public async Task<IActionResult> Delete(int id)
        {
            try
            {
                // Delete has no DTO to stamp, so LogData is the only caller context that reaches
                // Remove.
                _appService.LogData = DAL.PMS.LogData.CreateLogData(IPAddress, ActionBy, MenuCode, WinUserName, IsAuditingDataEnabled);
                _appService.Remove(id);
                // The payload is the HttpStatusCode.OK enum value, not the removed category.
                return GetOk(HttpStatusCode.OK);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

        /// <summary>
        /// The GetMeasureCategorysSearch
        /// </summary>
        /// <param name="search">The search<see cref="SharedKernel.Global.Dto.QuickSearchDto"/></param>
        /// <returns>The <see cref="Task{IActionResult}"/></returns>
        [DALTATOAuthorizationAction]
        [Route("GetMeasureCategorysSearch")]
        [HttpPost]
        public async Task<IActionResult> GetMeasureCategorysSearch(SharedKernel.Global.Dto.QuickSearchDto search)
        {
            try
            {
                // Paging and filtering are done inside GetAllSearch; the QuickSearchDto is
                // forwarded unchanged.
                PagingResult<MeasureCategoryDto> pagingResult = _appService.GetAllSearch(search);
                return GetOk(pagingResult);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

        [HttpGet]
        [Route("GetMeasureCategoryByEmployee")]
        public async Task<IActionResult> GetMeasureCategoryByEmployee(DateTime requestDate, int employeeCode)
        {
            try
            {
                // requestDate and employeeCode are bound from the query string and forwarded
                // unchanged; the resulting list is returned unpaged, like GetAll's.
                IList<MeasureCategoryDto> list = _appService.GetMeasureCategoryByEmployee(requestDate, employeeCode);
                return GetOk(list);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }


        [HttpGet]
        [Route("GetEmployeeTarget")]
        public async Task<IActionResult> GetEmployeeTarget(int employeeCode, int measureCategoryCode, string measureSettingAssignationCodes )
        {
            try
            {

                // measureSettingAssignationCodes arrives as one string and is passed through
                // unparsed, so any splitting or validation of its contents is left to the service.
                IList<EmployeeTargetDto> list = _appService.GetEmployeeTarget(employeeCode, measureCategoryCode, measureSettingAssignationCodes);
                return GetOk(list);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }

        }
        #endregion
    }
}
