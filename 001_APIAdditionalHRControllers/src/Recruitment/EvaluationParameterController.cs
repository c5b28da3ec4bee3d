/*
 * Serves evaluation parameters over HTTP. Each action passes its input to the injected
 * IEvaluationParameterService and returns the service's result through the base controller's
 * GetOk. Any exception goes to GetProblem, which is awaited. Put, Post and Delete first stamp the
 * DTO with the caller and the action time. They then assign a fresh LogData to the service before
 * calling Save or Remove, so the service carries per-request audit data as state. Create and
 * update use the same Save call and differ only in the id they pass.
 */
using API.AdditionalHR.Controllers.Recruitment;
using BLL.Recruitment._IAppServices;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Configuration;
using Models.Recruitment;
using SharedKernel.Global.Filters;
using DALTATO.ApiCoreBase;
using DALTATO.ExtensionMethods.Paging;
using DALTATO.Integration;
using System;
using System.Threading.Tasks;

namespace API.AdditionalHR.Controllers.Recruitment
{
    /// <summary>
    /// ActionBy, ActionDate, IPAddress, MenuCode, WinUserName and IsAuditingDataEnabled, together
    /// with GetOk and GetProblem, all come from DALTATOControllerBaseController. Its constructor
    /// receives the configuration and the integration manager.
    /// </summary>
    public class EvaluationParameterController : DALTATOControllerBaseController
    {
        /// <summary>
        /// Set once in the constructor. Every action delegates to it, and the controller keeps no
        /// other state of its own.
        /// </summary>
        private readonly IEvaluationParameterService _appService;

        public EvaluationParameterController(IEvaluationParameterService appService, IConfiguration configuration,
            IIntegrationManagerForCore integrationManager) : base(configuration, integrationManager)
        {
            _appService = appService;
        }

        [DALTATOPermissionAction(new int[] {5108})]
        [HttpGet]
        public async Task<IActionResult> GetEvaluationParameters()
        {
            try
            {
                // The service call is synchronous. The only awaited work in each action is
                // GetProblem in the catch block.
                var result = _appService.GetAll();
                return GetOk(result);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

        [DALTATOPermissionAction(new int[] {5110})]
        [HttpGet("{id}")]
        public async Task<IActionResult> Get(int id)
        {
            try
            {
                var result = _appService.GetById(id);
                return GetOk(result);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

        [DALTATOPermissionAction(new int[] {5110, 5111})]
        [HttpPut("{id}")]
        public async Task<IActionResult> Put(int id, EvaluationParameterDto value)
        {
            try
            {
                // Only the modification fields are stamped here. CreatedBy and CreationDate keep
                // whatever the client sent.
                value.ModifiedBy = ActionBy;
                value.ModificationDate = ActionDate;

                // Built from this request's IP address, user, menu code, Windows user name and
                // auditing flag. It is assigned to the service before Save, so that call runs with
                // it already in place.
                _appService.LogData = DAL.Recruitment.LogData.CreateLogData(IPAddress, ActionBy, MenuCode,
                    WinUserName, IsAuditingDataEnabled);

                // The route id is passed next to the body. The id inside the DTO is not read here,
                // so the two can differ.
                _appService.Save(value, id);

                // Echoes the same DTO instance, with the audit fields set above and anything Save
                // changed on it.
                return GetOk(value);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

        [DALTATOPermissionAction(new int[] {5109, 5111})]
        [HttpPost]
        public async Task<IActionResult> Post([FromBody]EvaluationParameterDto value)
        {
            try
            {
                // A new record gets only the creation fields. ModifiedBy and ModificationDate are
                // left as posted.
                value.CreatedBy = ActionBy;

                value.CreationDate = ActionDate;

                _appService.LogData = DAL.Recruitment.LogData.CreateLogData(IPAddress, ActionBy, MenuCode,
                    WinUserName, IsAuditingDataEnabled);

                // Passing 0 in the id slot is what separates this path from Put, which hands the
                // route id to the same Save method.
                _appService.Save(value, 0);

                return GetOk(value);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

        [DALTATOPermissionAction(new int[] {5112})]
        [HttpDelete("{id}")]
        public async Task<IActionResult> Delete(int id)
        {
            try
            {
                _appService.LogData = DAL.Recruitment.LogData.CreateLogData(IPAddress, ActionBy, MenuCode,
                    WinUserName, IsAuditingDataEnabled);

                _appService.Remove(id);

                // The response payload is the HttpStatusCode.OK value itself, not the removed
                // record.
                return GetOk(System.Net.HttpStatusCode.OK);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

        [DALTATOPermissionAction(new int[] {5108})]
        [Route("GetEvaluationParameterSearch")]
        [HttpPost]
        public async Task<IActionResult> GetEvaluationParameterSearch(SharedKernel.Global.Dto.QuickSearchDto search)
        {
            try
            {
                // The QuickSearchDto goes through unchanged. Filtering and paging happen inside
                // GetAllSearch, which returns a PagingResult of EvaluationParameterDto.
                PagingResult<EvaluationParameterDto> result = _appService.GetAllSearch(search);
                return GetOk(result);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }
        
        /// <summary>
        /// This action and the two below carry no DALTATOPermissionAction attribute, unlike the
        /// actions above.
        /// </summary>
        [Route("GetActiveEvaluationParameters")]
        [HttpGet]
        public async Task<IActionResult> GetActiveEvaluationParameters()
        {
            try
            {
                var result = _appService.GetActiveEvaluationParameters();
                return GetOk(result);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

        [Route("GetParameterTypes")]
        [HttpGet]
        public async Task<IActionResult> GetParameterTypes()
        {
            try
            {
                var result = _appService.GetParameterTypes();
                return GetOk(result);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

        [Route("GetEvaluationParameterForInterviewStage")]
        [HttpGet]
        public async Task<IActionResult> GetEvaluationParameterForInterviewStage(int? parameterTypeCode, int personalInterviewStageCode)
        {
            try
            {
                // parameterTypeCode is nullable and reaches the service as null when the query
                // omits it. personalInterviewStageCode is a plain int, so it binds to 0 when
                // absent.
                var result = _appService.GetEvaluationParameterForInterviewStage(parameterTypeCode, personalInterviewStageCode);
                return GetOk(result);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }
    }
}
