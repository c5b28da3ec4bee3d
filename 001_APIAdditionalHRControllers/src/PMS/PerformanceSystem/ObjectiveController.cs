/*
 * Handles create, read, update, delete and lookup for objectives by forwarding to
 * IObjectiveAppService. The DALTATOPermissionAction codes differ by action, except that Get and
 * Put share one. Writes set the DTO's Audit to a stamp built by CreateModifyDto.CreateFactory and
 * set LogData on the service before calling Add, Edit or Remove. Every action returns GetOk on
 * success or the awaited GetProblem on any exception. The two plain list lookups carry no
 * permission attribute.
 */
using BLL.PMS._IAppServices.PerformanceSystem;
using DAL.PMS;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Configuration;
using SharedKernel.Global;
using SharedKernel.Global.Dto;
using SharedKernel.Global.Filters;
using DALTATO.ApiCoreBase;
using DALTATO.Integration;
using System;
using System.Net;
using System.Threading.Tasks;

namespace API.AdditionalHR.Controllers.PMS.PerformanceSystem
{
    public class ObjectiveController : DALTATOControllerBaseController
    {
        private readonly IObjectiveAppService _appService;
        public ObjectiveController(IObjectiveAppService appService, IConfiguration configuration, IIntegrationManagerForCore integrationManager) : base(configuration, integrationManager)
        {
            _appService = appService;
        }

        /// <summary>
        /// Uses the same permission code as Put. GetDetails returns the same GetById result under
        /// search code 26024.
        /// </summary>
        [DALTATOPermissionAction(26026)]
        [HttpGet("{id}")]
        public async Task<IActionResult> Get(int id)
        {
            try
            {
                return GetOk(_appService.GetById(id));
            }
            catch (Exception e)
            {
                return await GetProblem(e);
            }
        }

        [DALTATOPermissionAction(26026)]
        [HttpPut]
        public async Task<IActionResult> Put(Models.PMS.PerformanceSystem.ObjectiveDto value)
        {
            // Audit is replaced with a fresh modification stamp before the try, so a failure in
            // CreateFactory is not converted by GetProblem.
            value.Audit = CreateModifyDto.CreateFactory(ActionBy, ActionDate, FillOptions.ModificationProperties);
            try
            {
                _appService.LogData = LogData.CreateLogData(IPAddress, ActionBy, MenuCode, WinUserName, IsAuditingDataEnabled);
                _appService.Edit(value);
                return GetOk(HttpStatusCode.OK);
            }
            catch (Exception e)
            {
                return await GetProblem(e);
            }
        }

        [DALTATOPermissionAction(26025)]
        [HttpPost]
        public async Task<IActionResult> Post([FromBody] Models.PMS.PerformanceSystem.ObjectiveDto value)
        {
            // FillOptions.CreationProperties marks the stamp as a creation, unlike Edit on the PUT path.
            value.Audit = CreateModifyDto.CreateFactory(ActionBy, ActionDate, FillOptions.CreationProperties);
            try
            {
                _appService.LogData = LogData.CreateLogData(IPAddress, ActionBy, MenuCode, WinUserName, IsAuditingDataEnabled);

                // Whatever Add produces is not used; the client gets only the OK status value, not
                // the new record.
                _appService.Add(value);
                return GetOk(HttpStatusCode.OK);
            }
            catch (Exception e)
            {
                return await GetProblem(e);
            }
        }

        [DALTATOPermissionAction(26027)]
        [HttpDelete("{id}")]
        public async Task<IActionResult> Delete(int id)
        {
            try
            {
                _appService.LogData = LogData.CreateLogData(IPAddress, ActionBy, MenuCode, WinUserName, IsAuditingDataEnabled);
                // Removes by route id and returns only the status value.
                _appService.Remove(id);
                return GetOk(HttpStatusCode.OK);
            }
            catch (Exception e)
            {
                return await GetProblem(e);
            }
        }

        #region Search
        /// <summary>
        /// Takes PerformanceCommonSearchDto, while the sub-evaluation and appraisal category
        /// searches take QuickSearchDto.
        /// </summary>
        [DALTATOPermissionAction(26024)]
        [Route("GetObjectiveSearch")]
        [HttpPost]
        public async Task<IActionResult> GetObjectiveSearch(Models.PMS.PerformanceSystem.PerformanceCommonSearchDto search)
        {
            try
            {
                return GetOk(_appService.GetAllSearch(search));
            }
            catch (Exception e)
            {
                return await GetProblem(e);
            }
        }




        /// <summary>
        /// Returns the unfiltered GetAll result and carries no permission attribute.
        /// </summary>
        [HttpGet]
        [Route("GetObjectiveList")]
        public async Task<IActionResult> GetObjectiveList()
        {
            try
            {
                return GetOk(_appService.GetAll());
            }
            catch (Exception e)
            {
                return await GetProblem(e);
            }
        }

        /// <summary>
        /// departmentCode is a string taken as is, so a null or empty value reaches the service
        /// unchanged.
        /// </summary>
        [HttpGet]
        [Route("GetObjectiveListByDepartmentCode")]
        public async Task<IActionResult> GetObjectiveListByDepartmentCode(string departmentCode)
        {
            try
            {
                return GetOk(_appService.GetObjectiveListByDepartmentCode(departmentCode));
            }
            catch (Exception e)
            {
                return await GetProblem(e);
            }
        }



        /// <summary>
        /// Returns exactly what Get returns, but under search permission 26024 rather than 26026.
        /// </summary>
        [DALTATOPermissionAction(26024)]
        [Route("GetDetails/{id}")]
        [HttpGet]
        public async Task<IActionResult> GetDetails(int id)
        {
            try
            {
                return GetOk(_appService.GetById(id));
            }
            catch (Exception e)
            {
                return await GetProblem(e);
            }
        }

        #endregion
    }
}
