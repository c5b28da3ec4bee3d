/*
 * Serves competency elements through ICompetencyElementAppService with the same pattern as the
 * competency endpoints. Each action calls the service synchronously inside a try, returns through
 * GetOk, and awaits GetProblem on failure. Writes attach an audit stamp and set LogData before the
 * service call. Further GET endpoints list an element's sections and levels and resolve positions
 * for a set of sections. Those endpoints take the element's code and carry no permission
 * attribute.
 */
using BLL.PMS._IAppServices.PerformanceSystem;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Configuration;
using Models.PMS.PerformanceSystem;
using SharedKernel.Global.Dto;
using SharedKernel.Global.Filters;
using DALTATO.ApiCoreBase;
using DALTATO.ExtensionMethods.Paging;
using DALTATO.Integration;
using System;
using System.Net;
using System.Threading.Tasks;
using DAL.PMS;
using System.Collections.Generic;

namespace API.AdditionalHR.Controllers.PMS.PerformanceSystem
{
    public class CompetencyElementController : DALTATOControllerBaseController
    {
        /// <summary>
        /// Holds the per-request LogData that Put, Post and Delete assign before their service
        /// calls.
        /// </summary>
        private readonly ICompetencyElementAppService _appService;
        public CompetencyElementController(
                                  ICompetencyElementAppService appService,
                                  IConfiguration configuration,
                                  IIntegrationManagerForCore integrationManager) : base(configuration, integrationManager)
        {
            _appService = appService;
        }

        /// <summary>
        /// Uses GetById under the Edit permission. GetDetails further down calls a separate service
        /// method under Search, so the two routes can return differently built DTOs.
        /// </summary>
        [DALTATOPermissionAction(SharedKernel.Global.EmployeeService.PerformanceSystem.CompetencyElement.Edit)]
        [HttpGet("{id}")]
        public async Task<IActionResult> Get(int id)
        {
            try
            {
                CompetencyElementByIdDto result = _appService.GetById(id);
                return GetOk(result);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

        [DALTATOPermissionAction(SharedKernel.Global.EmployeeService.PerformanceSystem.CompetencyElement.Edit)]
        [HttpPut]
        public async Task<IActionResult> Put(CompetencyElementDto value)
        {
            // Built before the try, so a failure while creating the stamp skips GetProblem.
            // Modification fill matches an update.
            value.Audit = CreateModifyDto.CreateFactory(ActionBy, ActionDate, SharedKernel.Global.FillOptions.ModificationProperties);
            try
            {
                _appService.LogData = LogData.CreateLogData(IPAddress, ActionBy, MenuCode, WinUserName, IsAuditingDataEnabled);
                _appService.Edit(value);
                return GetOk(HttpStatusCode.OK);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

        [DALTATOPermissionAction(SharedKernel.Global.EmployeeService.PerformanceSystem.CompetencyElement.Add)]
        [HttpPost]
        public async Task<IActionResult> Post([FromBody] CompetencyElementDto value)
        {
            value.Audit = CreateModifyDto.CreateFactory(ActionBy, ActionDate, SharedKernel.Global.FillOptions.CreationProperties);
            try
            {
                // LogData has to be assigned before Add, because the service takes the auditing
                // context from this property.
                _appService.LogData = LogData.CreateLogData(IPAddress, ActionBy, MenuCode, WinUserName, IsAuditingDataEnabled);
                _appService.Add(value);
                return GetOk(HttpStatusCode.OK);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

        [DALTATOPermissionAction(SharedKernel.Global.EmployeeService.PerformanceSystem.CompetencyElement.Delete)]
        [HttpDelete("{id}")]
        public async Task<IActionResult> Delete(int id)
        {
            try
            {
                _appService.LogData = LogData.CreateLogData(IPAddress, ActionBy, MenuCode, WinUserName, IsAuditingDataEnabled);
                // Only the id is passed. The audit context comes entirely from the LogData set
                // just above.
                _appService.Remove(id);
                return GetOk(HttpStatusCode.OK);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

        [DALTATOPermissionAction(SharedKernel.Global.EmployeeService.PerformanceSystem.CompetencyElement.Search)]
        [Route("GetCompetencyElementSearch")]
        [HttpPost]
        public async Task<IActionResult> GetCompetencyElementSearch(QuickSearchDto search)
        {
            try
            {
                // The service filters and pages by QuickSearchDto and returns one page of grid
                // rows.
                PagingResult<CompetencyElementGridDto> result = _appService.GetAllSearch(search);
                return GetOk(result);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

        /// <summary>
        /// No permission attribute is applied here, and the full list comes back without paging.
        /// </summary>
        [HttpGet]
        [Route("GetCompetencyElementList")]
        public async Task<IActionResult> GetCompetencyElementList()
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

        [DALTATOPermissionAction(SharedKernel.Global.EmployeeService.PerformanceSystem.CompetencyElement.Search)]
        [HttpGet("GetDetails/{id}")]
        public async Task<IActionResult> GetDetails(int id)
        {
            try
            {
                // Calls GetDetails, not GetById as Get does, so changes to one of these service
                // methods do not affect the other endpoint.
                CompetencyElementByIdDto result = _appService.GetDetails(id);
                return GetOk(result);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

        /// <summary>
        /// Both parameters are bound from the query string. lstSections reaches the service as one
        /// raw string, and any splitting or parsing of it happens there.
        /// </summary>
        [HttpGet]
        [Route("CompetencyElementPositionsBySections")]
        public async Task<IActionResult> CompetencyElementPositionsBySections(int competencyElementCode,string lstSections)
        {
            try
            {
                List<CompetencyElementPositionDto> result = _appService.CompetencyElementPositionsBySections(competencyElementCode, lstSections);
                return GetOk(result);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

        [HttpGet]
        [Route("GetLstCompetencyElementSections")]
        public async Task<IActionResult> GetLstCompetencyElementSections(int competencyElementCode)
        {
            try
            {
                // Returns the sections stored for the element identified by competencyElementCode.
                // When the code is missing from the query, the int binds to 0.
                List<CompetencyElementSectionDto> result = _appService.GetLstCompetencyElementSections(competencyElementCode);
                return GetOk(result);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

        [HttpGet]
        [Route("GetLstCompetencyElementLevels")]
        public async Task<IActionResult> GetLstCompetencyElementLevels(int competencyElementCode)
        {
            try
            {
                // Companion to the sections lookup that returns the element's levels. It is keyed
                // and bound the same way, with no permission attribute.
                List<CompetencyElementLevelDto> result = _appService.GetLstCompetencyElementLevels(competencyElementCode);
                return GetOk(result);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

    }
}
