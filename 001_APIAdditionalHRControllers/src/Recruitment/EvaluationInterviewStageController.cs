/*
 * Reads interview stage names and evaluation items, saves a batch of evaluation entries and
 * deletes single entries, all through IPersonalInterviewStagesService. Reads return service
 * results directly with Ok. The save and delete assign the service's LogData first so the write
 * carries the caller context. Every action catches exceptions and returns GetProblem's result.
 */
using System;
using System.Threading.Tasks;
using AutoMapper;
using BLL.Recruitment._IAppServices;
using DAL.Recruitment;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Logging;
using Models.Recruitment;
using Newtonsoft.Json;
using SharedKernel.Global;
using SharedKernel.Global.Filters;
using DALTATO.ApiCoreBase;
using DALTATO.Integration;
using System.Collections.Generic;

#pragma warning disable 1570

namespace API.AdditionalHR.Controllers.Recruitment {
    public class EvaluationInterviewStageController : DALTATOControllerBaseController
    {
        private readonly IPersonalInterviewStagesService _interviewStagesService;

        /// <summary>
        /// The integration manager is taken before the configuration here, but the two are handed
        /// to the base constructor in configuration-first order.
        /// </summary>
        public EvaluationInterviewStageController(IPersonalInterviewStagesService interviewStagesService,
            IIntegrationManagerForCore integrationManagerForCore, IConfiguration configuration) : base(
            configuration, integrationManagerForCore)
        {
            _interviewStagesService = interviewStagesService;
        }
        
        #region PersonalInterviewStage

        [HttpGet("GetPersonalInterviewStageName/{personalInterviewStageCode}")]
        public async Task<IActionResult> GetPersonalInterviewStageName(int personalInterviewStageCode)
        {
            try
            {
            // The stage code comes from the route segment, so GetPersonalInterviewStageName/2
            // passes 2.
            var personalInterviewStageName = _interviewStagesService.GetPersonalInterviewStageName(personalInterviewStageCode);

                return Ok(personalInterviewStageName);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }
        #endregion

        #region EvaluationInterviewStage
        [HttpGet("GetEvaluationInterviewStage")]
        public async Task<IActionResult> GetEvaluationInterviewStage([FromQuery]int? parameterTypeCode, [FromQuery] int personalInterviewStageCode)
        {
            try
            {
                var lst = _interviewStagesService.GetEvaluationInterviewStage(parameterTypeCode,personalInterviewStageCode);
                return Ok(lst);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

        [HttpPost]
        [DALTATOPermissionAction(Permissions = new[] { EmployeeAccessPermissions.EvaluationInterviewStage.AccessClass })]
        public async Task<IActionResult> Save([FromBody] List<EvaluationInterviewStageDto> lstEvaluationInterviewStage)
        {
            try
            {
                // LogData is assigned before the save so the whole batch is logged against this
                // request's user, IP and menu.
                _interviewStagesService.LogData = LogData.CreateLogData(IPAddress, ActionBy, MenuCode, WinUserName, IsAuditingDataEnabled);
                // The whole list goes to the service in one call, and an empty list is passed on
                // as is. The service's result is returned unchanged.
                var result = _interviewStagesService.SaveEvaluationInterview(lstEvaluationInterviewStage);
                return Ok(result);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

        [HttpDelete("{id}")]
        [DALTATOPermissionAction(Permissions = new[] {EmployeeAccessPermissions.EvaluationInterviewStage.DeleteClass})]
        public async Task<IActionResult> Delete(int id)
        {
            try
            {
                _interviewStagesService.LogData = LogData.CreateLogData(IPAddress, ActionBy, MenuCode, WinUserName, IsAuditingDataEnabled);
                // This returns the service's result for the removal, not a fixed status value like
                // the other recruitment deletes.
                var result = _interviewStagesService.RemoveEvaluationInterviewStage(id);

                return Ok(result);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }
        #endregion
    }
}
