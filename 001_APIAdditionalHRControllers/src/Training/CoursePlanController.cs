/*
 * Exposes course plan HTTP actions over an ICoursePlanService, where each action makes one service
 * call inside a try block, wraps the result with GetOk and turns any exception into the awaited
 * GetProblem response. Put, Post and the status change first stamp the incoming DTO's Audit from
 * the base controller's ActionBy and ActionDate. These actions and Delete then set the service's
 * LogData before calling it, so the service already holds the request's log context when it saves,
 * removes or changes status. Reads pass their arguments straight through.
 */
using SharedKernel.Global.SendEmailSetting;
using BLL.Training._IAppServices;
using DAL.Training.Model;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Configuration;
using Models.Training;
using SharedKernel.Global;
using SharedKernel.Global.Dto;
using SharedKernel.Global.Filters;
using SharedKernel.Global.Log;
using DALTATO.ApiCoreBase;
using DALTATO.ExtensionMethods.Paging;
using DALTATO.Integration;
using System;
using System.Collections.Generic;
using System.Net;
using System.Threading.Tasks;

namespace API.AdditionalHR.Controllers.Training
{
    public class CoursePlanController : DALTATOControllerBaseController
    {
        /// <summary>
        /// Write actions assign LogData to this one instance just before each call, and the status
        /// change also assigns SendMailData.
        /// </summary>
        private readonly ICoursePlanService _appService;
        public CoursePlanController(ICoursePlanService appService, IConfiguration configuration, IIntegrationManagerForCore integrationManager)
            : base(configuration, integrationManager)
        {
            _appService = appService;
        }

        [DALTATOPermissionAction(24023)]
        [HttpGet]
        public async Task<IActionResult> GetCoursePlans()
        {
            try
            {
                // The service call is synchronous; the method is async only so the catch block can
                // await GetProblem.
                var list = _appService.GetAll();
                return GetOk(list);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

        /// <summary>
        /// Carries no DALTATOPermissionAction attribute, unlike GetCoursePlans, and takes the
        /// course code from the route segment.
        /// </summary>
        [HttpGet]
        [Route("GetList/{courseCode}")]
        public async Task<IActionResult> GetList(int? courseCode)
        {
            try
            {
                var list = _appService.GetList(courseCode);
                return GetOk(list);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

        [DALTATOPermissionAction(24023)]
        [HttpGet]
        [Route("GetById")]
        public async Task<IActionResult> Get(int id, int clientCode, int branchId)
        {
            try
            {
                // The lookup needs clientCode and branchId besides the id, unlike the employee
                // degree controller's Get.
                var result = _appService.GetById(id, clientCode, branchId);
                return GetOk(result);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

        [DALTATOPermissionAction(24025, 24027)]
        [HttpPut("{id}")]
        public async Task<IActionResult> Put(int id, CoursePlanDto value)
        {
            // ModificationProperties fits an update of an existing plan, whereas Post stamps with
            // AllProperties; the stamp is set before the try block.
            value.Audit = CreateModifyDto.CreateFactory(ActionBy, ActionDate, FillOptions.ModificationProperties);

            try
            {
                _appService.LogData = LogData.CreateLogData(IPAddress, ActionBy, MenuCode, WinUserName, IsAuditingDataEnabled);
                // The route id is the key to save under; Post calls the same Save with 0.
                _appService.Save(value, id);
                // The response body is the DTO that was received, now carrying the Audit stamp.
                return GetOk(value);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

        [DALTATOPermissionAction(24024, 24027)]
        [HttpPost]
        public async Task<IActionResult> Post([FromBody] CoursePlanDto value)
        {
            value.Audit = CreateModifyDto.CreateFactory(ActionBy, ActionDate, FillOptions.AllProperties);
            try
            {
                _appService.LogData = LogData.CreateLogData(IPAddress, ActionBy, MenuCode, WinUserName, IsAuditingDataEnabled);
                // Passing 0 as the key is the only difference in this call from the update in Put.
                _appService.Save(value, 0);
                return GetOk(value);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

        [DALTATOPermissionAction(24026)]
        [HttpDelete("{id}")]
        public async Task<IActionResult> Delete(int id)
        {
            try
            {
                _appService.LogData = LogData.CreateLogData(IPAddress, ActionBy, MenuCode, WinUserName, IsAuditingDataEnabled);
                _appService.Remove(id);
                // The body is the HttpStatusCode.OK value itself, not the removed plan.
                return GetOk(HttpStatusCode.OK);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }


        [DALTATOPermissionAction(24023)]
        [HttpPost]
        [Route("GetPagedCoursePlansSearch")]
        public async Task<IActionResult> GetPagedCoursePlansSearch(SearchCoursePlanDto search)
        {
            try
            {
                // Returns a paged result for the search, whereas GetAllCoursePlansSearch below
                // returns the full unpaged match under the same search DTO.
                var list = _appService.GetPagedSearch(search);
                return GetOk(list);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

        /// <summary>
        /// Carries no permission attribute, unlike the paged search above.
        /// </summary>
        [HttpPost]
        [Route("GetAllCoursePlansSearch")]
        public async Task<IActionResult> GetAllCoursePlansSearch(SearchCoursePlanDto search)
        {
            try
            {
                var list = _appService.GetAllSearch(search);
                return GetOk(list);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

        [HttpGet]
        [Route("GetNextCoursePlanNumber")]
        public async Task<IActionResult> GetNextCoursePlanNumber()
        {
            try
            {
                // The number is computed by the service; this action only relays it and has no
                // permission attribute.
                var result = _appService.GetNextCoursePlanNumber();
                return GetOk(result);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }


        [DALTATOPermissionAction(24025, 24027)]
        [HttpPost]
        [Route("ChangeCoursePlanStatus")]
        public async Task<IActionResult> ChangeCoursePlanStatus([FromBody] CoursePlanDto value)
        {
            value.Audit = CreateModifyDto.CreateFactory(ActionBy, ActionDate, FillOptions.ModificationProperties);
            try
            {
                _appService.LogData = LogData.CreateLogData(IPAddress, ActionBy, MenuCode, WinUserName, IsAuditingDataEnabled);
                // Only this write also hands the service SendMailData, built from the base
                // controller's IsSendMail and IsGeneralPassword, and it is set before the status
                // change is made.
                _appService.SendMailData = SendMailData.CreateFactory(IsSendMail, IsGeneralPassword);
                // The same DTO is returned, so the caller sees its own values plus the
                // modification stamp.
                _appService.ChangeCoursePlanStatus(value);
                return GetOk(value);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

        [HttpGet]
        [Route("GetCoursePlanAllowedToRegisterEmployeesCount")]
        public async Task<IActionResult> GetCoursePlanAllowedToRegisterEmployeesCount(int employeeCode)
        {
            try
            {
                // Relays the service's count for the given employee code with no permission check
                // attribute.
                var result = _appService.GetCoursePlanAllowedToRegisterEmployeesCount(employeeCode);
                return GetOk(result);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }




    }
}
