/*
 * Serves course plan media records through an ICoursePlanMediaService with one service call per
 * action inside a try block, GetOk for the result and the awaited GetProblem for any exception.
 * Lookup by id and saving are awaited service calls, while listing, search and removal are called
 * synchronously. Put and Post stamp the DTO's Audit and set the service's LogData before saving,
 * and Delete sets LogData before removing.
 */
using BLL.Training._IAppServices;
using DAL.Training;
using DAL.Training.Model;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Configuration;
using Models.Training;
using Newtonsoft.Json;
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
    public class CoursePlanMediaController : DALTATOControllerBaseController
    {
        private readonly ICoursePlanMediaService _appService;
        public CoursePlanMediaController(ICoursePlanMediaService appService, IConfiguration configuration, IIntegrationManagerForCore integrationManager)
            : base(configuration, integrationManager)
        {
            _appService = appService;
        }

        [DALTATOPermissionAction(24049)]
        [HttpGet]
        public async Task<IActionResult> GetCoursePlanMedias()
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
        /// Has no permission attribute, unlike GetCoursePlanMedias.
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

        [DALTATOPermissionAction(24049)]
        [HttpGet]
        [Route("GetById")]
        public async Task<IActionResult> Get(int id, int clientCode, int branchId)
        {
            try
            {
                // Awaited inside the try, so a failure in the returned task reaches the catch;
                // clientCode and branchId narrow the lookup along with the id.
                var result = await _appService.GetById(id, clientCode, branchId);
                return GetOk(result);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

        [DALTATOPermissionAction(24051, 24053)]
        [HttpPut("{id}")]
        public async Task<IActionResult> Put(int id, CoursePlanMediaDto value)
        {
            // Put stamps only the modification fields, because it updates an existing media
            // record.
            value.Audit = CreateModifyDto.CreateFactory(ActionBy, ActionDate, FillOptions.ModificationProperties);

            try
            {
                _appService.LogData = LogData.CreateLogData(IPAddress, ActionBy, MenuCode, WinUserName, IsAuditingDataEnabled);
                // Awaiting SaveAsync here means GetOk runs only after the save finishes, and any
                // failure is turned into GetProblem.
                await _appService.SaveAsync(value, id);
                return GetOk(value);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

        [DALTATOPermissionAction(24050, 24053)]
        [HttpPost]
        public async Task<IActionResult> Post([FromBody] CoursePlanMediaDto value)
        {
            value.Audit = CreateModifyDto.CreateFactory(ActionBy, ActionDate, FillOptions.AllProperties);
            try
            {
                _appService.LogData = LogData.CreateLogData(IPAddress, ActionBy, MenuCode, WinUserName, IsAuditingDataEnabled);
                // A key of 0 is what distinguishes this insert from the update of the route id in
                // Put.
                await _appService.SaveAsync(value, 0);
                return GetOk(value);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

        [DALTATOPermissionAction(24052)]
        [HttpDelete("{id}")]
        public async Task<IActionResult> Delete(int id)
        {
            try
            {
                _appService.LogData = LogData.CreateLogData(IPAddress, ActionBy, MenuCode, WinUserName, IsAuditingDataEnabled);
                // Unlike saving, removal is a synchronous call, and the body returned is the
                // HttpStatusCode.OK value.
                _appService.Remove(id);
                return GetOk(HttpStatusCode.OK);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

        [DALTATOPermissionAction(24049)]
        [HttpPost]
        [Route("GetCoursePlanMediasSearch")]
        public async Task<IActionResult> GetCoursePlanMediasSearch(SearchCoursePlanMediaDto search)
        {
            try
            {
                // Returns all matches with no paging, under the same permission code 24049 as the
                // other reads.
                var list =_appService.GetAllSearch(search);
                return GetOk(list);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

      

    }
}
