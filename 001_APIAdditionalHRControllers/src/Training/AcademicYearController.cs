/*
 * Exposes HTTP endpoints for academic years. Each action hands the work to IAcademicYearService
 * and wraps the outcome with the base controller's GetOk, or with GetProblem when the try block
 * throws. Reads return whatever the service produces. Writes follow a fixed order: stamp the DTO's
 * Audit from the caller's ActionBy and ActionDate, assign the service's LogData from the request
 * context, then call Save or Remove. LogData is a property on the injected service rather than an
 * argument, so it has to be set before every write call for that call to see this request's caller
 * details.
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

    public class AcademicYearController : DALTATOControllerBaseController

    {
        /// <summary>
        /// The only field here; every action delegates its data work to this service.
        /// </summary>
        readonly IAcademicYearService _appService;

        /// <summary>
        /// Configuration and the integration manager go straight to the base controller, which
        /// supplies ActionBy, ActionDate, IPAddress, MenuCode, WinUserName and
        /// IsAuditingDataEnabled for the write actions.
        /// </summary>
        public AcademicYearController(IAcademicYearService appService, Microsoft.Extensions.Configuration.IConfiguration configuration, DALTATO.Integration.IIntegrationManagerForCore integrationManager) : base(configuration, integrationManager)
        {
            _appService = appService;

        }
        
        /// <summary>
        /// 		
        ///  Reads all AcademicYears entity		 
        /// </summary>
        /// <returns>
        /// Return list of <see cref="AcademicYearGridDto "/>.
        /// </returns>
        [DALTATOPermissionAction([24081])]
        [HttpGet]
        public async Task<IActionResult> GetAcademicYears()
        {
            try
            {

                // The service call is synchronous; the only awaited work in this action is
                // GetProblem on failure.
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
        ///  Returns AcademicYears's list 
        /// </summary>
        /// <returns>
        ///  Returns list of AcademicYears.
        /// </returns>
        [HttpGet("GetList")]
        public async Task<IActionResult> GetList()
        {
            try
            {

                // Same shape as GetAcademicYears but calls the service's GetList, and this action
                // carries no DALTATOPermissionAction attribute.
                var result = _appService.GetList();
                return GetOk(result);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }


        /// <summary>
        /// Gets AcademicYears by identifier.
        /// </summary>
        /// <param name="id">Id of AcademicYears.</param>
        /// <returns>
        /// Returns Json object of AcademicYears.
        /// </returns>
        [DALTATOPermissionAction([24081])]
        [HttpGet("{id}")]
        public async Task<IActionResult> Get(int id)
        {
            try
            {

                // The id comes from the route segment, and whatever GetById returns is passed to
                // GetOk unchanged.
                var result = _appService.GetById(id);
                return GetOk(result);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

        /// <summary>
        /// 		Updates the AcademicYears.
        /// </summary>
        /// <param name="id">Id of AcademicYears.</param>
        /// <param name="value">AcademicYears dto.</param>
        /// <returns>
        ///  Returns Json object of AcademicYears.
        /// </returns>
        [DALTATOPermissionAction([24083, 24085])]
        [HttpPut("{id}")]
        public async Task<IActionResult> Put(int id, AcademicYearDto value)
        {
            // ModificationProperties fills the modification side of the audit record, where Post
            // uses CreationProperties. The assignment sits before the try, so an exception here
            // does not reach GetProblem.
            value.Audit = CreateModifyDto.CreateFactory(ActionBy, ActionDate, FillOptions.ModificationProperties);
            try
            {
                // Must run before Save so that the service's logging sees this caller's IP
                // address, user, menu code, Windows user name and auditing flag.
                _appService.LogData = LogData.CreateLogData(this.IPAddress, this.ActionBy, this.MenuCode, this.WinUserName, this.IsAuditingDataEnabled);
                // Put uses the two-argument Save, passing the route id alongside the DTO, while
                // Post calls Save with the DTO alone.
                _appService.Save(value, id);
                // Responds with the same DTO instance that was sent, now carrying the audit stamp,
                // not a fresh read from the service.
                return GetOk(value);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

        /// <summary>
        /// 		Inserts a new AcademicYears.
        /// </summary>
        ///  <param name="value">AcademicYears dto.</param>
        ///  <returns>
        ///  Returns Json object of AcademicYears.
        /// </returns>
        [DALTATOPermissionAction([24082, 24085])]
        [HttpPost]
        public async Task<IActionResult> Post([FromBody] AcademicYearDto value)
        {
            // CreationProperties stamps the creation side of the audit record; as in Put, this
            // runs outside the try.
            value.Audit = CreateModifyDto.CreateFactory(ActionBy, ActionDate, FillOptions.CreationProperties);
            try
            {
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
        /// 		Removes the AcademicYears by identifier.
        /// </summary>
        /// <param name="id">Id of AcademicYears.</param>
        /// <returns>
        ///HttpStatus.
        /// </returns>
        [DALTATOPermissionAction([24084])]
        [HttpDelete("{id}")]
        public async Task<IActionResult> Delete(int id)
        {
            try
            {
                _appService.LogData = LogData.CreateLogData(this.IPAddress, this.ActionBy, this.MenuCode, this.WinUserName, this.IsAuditingDataEnabled);
                // Nothing from Remove is used. The response is GetOk with the HttpStatusCode.OK
                // value as its payload.
                _appService.Remove(id);
                return GetOk(HttpStatusCode.OK);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

        /// <summary>
        /// Paged search: the QuickSearchDto goes to GetAllSearch, and the PagingResult of
        /// AcademicYearGridDto rows is returned as is.
        /// </summary>
        [DALTATOPermissionAction([24081])]
        [HttpPost("GetAcademicYearsSearch")]
        public async Task<IActionResult> GetAcademicYearsSearch(QuickSearchDto search)
        {
            try
            {

                PagingResult<AcademicYearGridDto> result = _appService.GetAllSearch(search);
                return GetOk(result);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }


    }
}
