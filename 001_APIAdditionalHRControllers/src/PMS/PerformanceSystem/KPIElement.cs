/*
 * Serves KPI elements over HTTP, forwarding each action to IKPIElementAppService and wrapping
 * results with GetOk or exceptions with GetProblem. Writes stamp the DTO's Audit with creation or
 * modification options before the try. Inside the try they set the service's LogData from the
 * caller's request details, then call Add, Edit or Remove. Besides single-record reads, paged
 * search and the full list, it exposes a list filtered by department code and a list of KPI
 * calculation methods. None of these three list actions carries a DALTATOPermissionAction
 * attribute. Only GetProblem is awaited; the service calls are synchronous.
 */
using BLL.PMS._IAppServices.PerformanceSystem;
using DAL.PMS;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Configuration;
using Models.PMS.PerformanceSystem;
using SharedKernel.Global.Dto;
using SharedKernel.Global.Filters;
using DALTATO.ApiCoreBase;
using DALTATO.ExtensionMethods.Paging;
using DALTATO.Integration;
using System.Net;

namespace API.AdditionalHR.Controllers.PMS.PerformanceSystem
{
    public class KPIElement : DALTATOControllerBaseController
    {
        #region Fields: 
        /// <summary>
        /// Backs every action; write actions set its LogData immediately before each Add, Edit or
        /// Remove call, read actions do not.
        /// </summary>
        private readonly IKPIElementAppService _appService;
        #endregion


        #region Constructors: 
        public KPIElement(IKPIElementAppService appService, IConfiguration configuration, IIntegrationManagerForCore integrationManager) : base(configuration, integrationManager)
        {
            _appService = appService;
        }
        #endregion


        #region CRUD: C -> Crete, R -> Read, U -> Update, D -> Delete
        // GET api/KPIElement/5
        [DALTATOPermissionAction(PMSPermision.KPIElement_Update)]
        [HttpGet("{id}")]
        public async Task<IActionResult> Get(int id)
        {
            try
            {
                // Requires the Update permission even though it only reads; GetDetails returns the
                // same GetById result under Screen.
                var model = _appService.GetById(id);
                return GetOk(model);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

        // PUT api/KPIElement
        [DALTATOPermissionAction(PMSPermision.KPIElement_Update)]
        [HttpPut]
        public async Task<IActionResult> Put(KPIElementDto value)
        {
            // Runs before the try, so an exception here, for example on a null value, escapes
            // GetProblem.
            value.Audit = CreateModifyDto.CreateFactory(ActionBy, ActionDate, SharedKernel.Global.FillOptions.ModificationProperties);
            try
            {
                // Set before Edit so the service carries this request's IP address, user, menu
                // code, Windows user name and auditing flag during the edit.
                _appService.LogData = LogData.CreateLogData(IPAddress, ActionBy, MenuCode, WinUserName, IsAuditingDataEnabled);
                _appService.Edit(value);
                // The body is the HttpStatusCode.OK value, not the updated KPI element.
                return GetOk(HttpStatusCode.OK);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

        // POST api/KPIElement
        [DALTATOPermissionAction(PMSPermision.KPIElement_Create)]
        [HttpPost]
        public async Task<IActionResult> Post([FromBody] KPIElementDto value)
        {
            // CreationProperties marks this as a create stamp, where Put passes
            // ModificationProperties; like Put, it sits outside the try.
            value.Audit = CreateModifyDto.CreateFactory(ActionBy, ActionDate, SharedKernel.Global.FillOptions.CreationProperties);

            try
            {
                // Same ordering rule as Put: the caller context must be on the service before Add
                // runs.
                _appService.LogData = LogData.CreateLogData(IPAddress, ActionBy, MenuCode, WinUserName, IsAuditingDataEnabled);
                _appService.Add(value);
                return GetOk(HttpStatusCode.OK);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

        // DELETE api/KPIElement/5
        [DALTATOPermissionAction(PMSPermision.KPIElement_Delete)]
        [HttpDelete("{id}")]
        public async Task<IActionResult> Delete(int id)
        {
            try
            {
                // Remove receives only the id, so this LogData is the caller context this action
                // supplies for the deletion.
                _appService.LogData = LogData.CreateLogData(IPAddress, ActionBy, MenuCode, WinUserName, IsAuditingDataEnabled);
                _appService.Remove(id);

                return GetOk(HttpStatusCode.OK);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }
        #endregion


        [DALTATOPermissionAction(PMSPermision.KPIElement_Screen)]
        [Route("GetKPIElementSearch")]
        [HttpPost]
        public async Task<IActionResult> GetKPIElementSearch(PerformanceCommonSearchDto search)
        {
            try
            {
                // PerformanceCommonSearchDto drives the search, and the service returns a single
                // page of KPIElementGridDto rows in a PagingResult.
                PagingResult<KPIElementGridDto> searchResult = _appService.GetAllSearch(search);
                return GetOk(searchResult);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

        [Route("GetKPIElementList")]
        [HttpGet]
        public async Task<IActionResult> GetKPIElementList()
        {
            try
            {
                // Unguarded by any permission attribute and unpaged: whatever GetAll yields is
                // returned whole.
                var list = _appService.GetAll();
                return GetOk(list);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

        [Route("GetKPIElementListByDepartmentCode")]
        [HttpGet]
        public async Task<IActionResult> GetKPIElementListByDepartmentCode(string departmentCode)
        {
            try
            {
                // departmentCode is not in the route template, so model binding takes it from the
                // query string; if it is missing, null is what reaches the service.
                var list = _appService.GetKPIElementListByDepartmentCode(departmentCode);
                return GetOk(list);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }


        #region Details
        [DALTATOPermissionAction(PMSPermision.KPIElement_Screen)]
        [HttpGet("GetDetails/{id}")]
        public async Task<IActionResult> GetDetails(int id)
        {
            try
            {
                // The same GetById call as Get, checked against the Screen permission instead of
                // Update.
                var model = _appService.GetById(id);
                return GetOk(model);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }
        #endregion

        [Route("GetKPICalculationMethodList")]
        [HttpGet]
        public async Task<IActionResult> GetKPICalculationMethodList()
        {
            try
            {
                // Passes through the service's calculation-method list unchanged and without
                // paging; no permission attribute applies.
                var list = _appService.GetKPICalculationMethodList();
                return GetOk(list);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }
    }
}
