/*
 * Handles course plan employee degree records through an ICoursePlanEmployeeDegreeService, with
 * each action making one service call inside a try block, returning GetOk on success and the
 * awaited GetProblem result on any exception. Put and Post stamp Audit on the incoming DTOs before
 * the call. Every write first sets the service's LogData from the base controller's IPAddress,
 * ActionBy, MenuCode, WinUserName and IsAuditingDataEnabled. Unlike Put and Delete, Post takes a
 * whole list and saves it in one call, choosing each item's stamp from its own code.
 */
using BLL.Training._IAppServices;
using DAL.Training.Model;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Configuration;
using Models.Training;
using SharedKernel.Global;
using SharedKernel.Global.Dto;
using SharedKernel.Global.Filters;
using SharedKernel.Global.Log;
using DALTATO.ApiCoreBase;
using DALTATO.Integration;
using System;
using System.Collections.Generic;
using System.Net;
using System.Threading.Tasks;

namespace API.AdditionalHR.Controllers.Training
{
    public class CoursePlanEmployeeDegreeController : DALTATOControllerBaseController
    {
        /// <summary>
        /// Every write action assigns LogData to this instance immediately before calling it.
        /// </summary>
        private readonly ICoursePlanEmployeeDegreeService _appService;
        public CoursePlanEmployeeDegreeController(ICoursePlanEmployeeDegreeService appService, IConfiguration configuration, IIntegrationManagerForCore integrationManager)
            : base(configuration, integrationManager)
        {
            _appService = appService;
        }

        [DALTATOPermissionAction(24037)]
        [HttpGet]
        public async Task<IActionResult> GetCoursePlanEmployeeDegrees()
        {
            try
            {
                var list = _appService.GetAll();
                return GetOk(list);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

        /// <summary>
        /// Has no permission attribute and no filter argument, unlike the search action below.
        /// </summary>
        [HttpGet]
        [Route("GetList")]
        public async Task<IActionResult> GetList()
        {
            try
            {
                var list = _appService.GetList();
                return GetOk(list);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

        [DALTATOPermissionAction(24037)]
        [HttpGet("{id}")]
        public async Task<IActionResult> Get(int id)
        {
            try
            {
                // Here the id alone selects the record, with no client or branch values as in the
                // course plan and media lookups.
                var result = _appService.GetById(id);
                return GetOk(result);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

        [DALTATOPermissionAction(24039, 24041)]
        [HttpPut("{id}")]
        public async Task<IActionResult> Put(int id, CoursePlanEmployeeDegreeDto value)
        {
            // Put always stamps as a modification, whatever the DTO's own code holds.
            value.Audit = CreateModifyDto.CreateFactory(ActionBy, ActionDate, FillOptions.ModificationProperties);

            try
            {
                _appService.LogData = LogData.CreateLogData(IPAddress, ActionBy, MenuCode, WinUserName, IsAuditingDataEnabled);
                // The route id is passed as the key, so the DTO's own code is not what selects the
                // row here.
                _appService.Save(value, id);
                return GetOk(value);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

        [DALTATOPermissionAction(24038, 24041)]
        [HttpPost]
        public async Task<IActionResult> Post(List<CoursePlanEmployeeDegreeDto> value)
        {
            // Each item is stamped by itself: one with a CoursePlanEmployeeDegreeCode above 0 is an
            // existing row and keeps its insert date, one with 0 or none is new and gets both dates.
            // For example, a list of two rows, one with a code and one with 0, gets one of each
            // stamp.
            value.ForEach(v => v.Audit = CreateModifyDto.CreateFactory(ActionBy, ActionDate, v.CoursePlanEmployeeDegreeCode > 0 ? FillOptions.ModificationProperties : FillOptions.AllProperties));
            try
            {
                _appService.LogData = LogData.CreateLogData(IPAddress, ActionBy, MenuCode, WinUserName, IsAuditingDataEnabled);
                // The list is saved with no separate key argument; the items are passed as they
                // are after stamping.
                _appService.Save(value);
                // Returns the stamped list as received.
                return GetOk(value);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

        [DALTATOPermissionAction(24040)]
        [HttpDelete("{id}")]
        public async Task<IActionResult> Delete(int id)
        {
            try
            {
                _appService.LogData = LogData.CreateLogData(IPAddress, ActionBy, MenuCode, WinUserName, IsAuditingDataEnabled);
                _appService.Remove(id);
                // The body is the HttpStatusCode.OK value, not the removed record.
                return GetOk(HttpStatusCode.OK);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

        [DALTATOPermissionAction(24037)]
        [HttpPost]
        [Route("GetCoursePlanEmployeeDegreesSearch")]
        public async Task<IActionResult> GetCoursePlanEmployeeDegreesSearch(SearchCoursePlanEmployeeDegreeDto search)
        {
            try
            {
                // Runs under the same permission code 24037 as the plain read actions.
                var list = _appService.GetAllSearch(search);
                return GetOk(list);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

      

    }
}
