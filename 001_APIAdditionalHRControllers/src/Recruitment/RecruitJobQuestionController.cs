/*
 * Serves the questions attached to recruitment jobs, delegating every request to
 * IRecruitJobQuestionService and returning its result through GetOk, with exceptions routed to the
 * awaited GetProblem. Writes set the service's LogData from request details before calling Save or
 * Remove. Reads filter by recruitJobCode and an optional questionTypeCode. A group of typed
 * getters fetches one question's template detail in the shape for its kind: closed, numeric range,
 * date range, multiple choice or rating. No audit stamp is placed on the DTOs here.
 */
using BLL.Recruitment._IAppServices;
using DAL.Recruitment;
using DAL.Recruitment.Models;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Configuration;
using Models.Recruitment;
using Newtonsoft.Json;
using DALTATO.ApiCoreBase;
using DALTATO.Integration;
using SharedKernel.Global;
using SharedKernel.Global.Filters;
using System.Collections.Generic;
using System.Net;
using System;
using System.Threading.Tasks;
using DALTATO.ExtensionMethods.Paging;


namespace API.AdditionalHR.Controllers.Recruitment
{
    /// <summary>
    /// Uses the same base class and constructor wiring as RecruitJobController; only the injected
    /// service type differs.
    /// </summary>
    public class RecruitJobQuestionController : DALTATOControllerBaseController
    {
        private readonly IRecruitJobQuestionService _appService;

        public RecruitJobQuestionController(IRecruitJobQuestionService appService, IConfiguration configuration, IIntegrationManagerForCore integrationManager)
            : base(configuration, integrationManager)
        {
            _appService = appService;
        }

        [DALTATOPermissionAction((int)Permission.ViewRecruitJobQuestion)]
        [HttpGet]
        public async Task<IActionResult> GetRecruitJobQuestion(int? questionTypeCode, int recruitJobCode)
        {
            try
            {
                // questionTypeCode is nullable, so a request may leave it out and the service
                // receives null. recruitJobCode is a non-nullable int.
                IEnumerable<RecruitJobQuestionDto> result = _appService.GetAll(questionTypeCode, recruitJobCode);
                return GetOk(result);
            }
            catch (Exception e)
            {
                ObjectResult result = await GetProblem(e);
                return result;
            }
        }

        [DALTATOPermissionAction((int)Permission.ViewRecruitJobQuestionDetial)]
        [HttpGet("{id}")]
        public async Task<IActionResult> Get(int id)
        {
            try
            {
                RecruitJobQuestionDto result = _appService.GetById(id);
                return GetOk(result);
            }
            catch (Exception e)
            {
                ObjectResult result = await GetProblem(e);
                return result;
            }
        }


        /// <summary>
        /// Saves a single question under the route id. No Audit value is assigned before saving,
        /// unlike the Put in RecruitJobController.
        /// </summary>
        [DALTATOPermissionAction((int)Permission.ViewRecruitJobQuestionDetial, (int)Permission.EditRecruitJobQuestion)]
        [HttpPut("{id}")]
        public async Task<IActionResult> Put(int id, RecruitJobQuestionDto value)
        {
            try
            {
                _appService.LogData = LogData.CreateLogData(IPAddress, ActionBy, MenuCode, WinUserName, IsAuditingDataEnabled);
                _appService.Save(value, id);
                return GetOk(value);
            }
            catch (Exception e)
            {
                ObjectResult result = await GetProblem(e);
                return result;
            }
        }

        [DALTATOPermissionAction((int)Permission.AddRecruitJobQuestion, (int)Permission.EditRecruitJobQuestion)]
        [HttpPost]
        public async Task<IActionResult> Post([FromBody] List<RecruitJobQuestionDto> value)
        {
            try
            {
                _appService.LogData = LogData.CreateLogData(IPAddress, ActionBy, MenuCode, WinUserName, IsAuditingDataEnabled);
                // The body is a list, and Save is called with the whole list and no id, so one
                // request can store several questions. The same list object is returned
                // afterwards.
                _appService.Save(value);
                return GetOk(value);
            }
            catch (Exception e)
            {
                ObjectResult result = await GetProblem(e);
                return result;
            }
        }

        [DALTATOPermissionAction((int)Permission.DeleteRecruitJobQuestion)]
        [HttpDelete("{id}")]
        public async Task<IActionResult> Delete(int id)
        {
            try
            {
                _appService.LogData = LogData.CreateLogData(IPAddress, ActionBy, MenuCode, WinUserName, IsAuditingDataEnabled);
                _appService.Remove(id);
                // The payload is the HttpStatusCode.OK enum value, not the removed question.
                return GetOk(HttpStatusCode.OK);
            }
            catch (Exception e)
            {
                ObjectResult result = await GetProblem(e);
                return result;
            }
        }

        [DALTATOPermissionAction((int)Permission.ViewRecruitJobQuestion)]
        [Route("GetRecruitJobQuestionSearch")]
        [HttpPost]
        public async Task<IActionResult> GetRecruitJobQuestionSearch(RecruitJobQuestionSearch search)
        {
            try
            {
                // Paged search through GetAllSearch, under the same view permission as the plain
                // list.
                PagingResult<RecruitJobQuestionDto> result = _appService.GetAllSearch(search);
                return GetOk(result);
            }
            catch (Exception e)
            {
                ObjectResult result = await GetProblem(e);
                return result;
            }
        }

        [Route("GetQuestionTemplateForRecruitJob")]
        [HttpGet]
        public async Task<IActionResult> GetQuestionTemplateForRecruitJob(int? questionTypeCode, int recruitJobCode)
        {
            try
            {
                // Takes the same parameters as GetRecruitJobQuestion but calls
                // GetQuestionTemplateForRecruitJob, and it has no permission attribute.
                IEnumerable<RecruitJobQuestionDto> result = _appService.GetQuestionTemplateForRecruitJob(questionTypeCode, recruitJobCode);
                return GetOk(result);
            }
            catch (Exception e)
            {
                ObjectResult result = await GetProblem(e);
                return result;
            }
        }

        [Route("CheckRecruitJobAnswerExist")]
        [HttpGet]
        public async Task<IActionResult> CheckRecruitJobAnswerExist(int questionTypeCode, int recruitJobCode)
        {
            try
            {
                // Here questionTypeCode is a non-nullable int, unlike in the list endpoints. The
                // service's bool is returned directly.
                bool result = _appService.CheckRecruitJobAnswerExist(questionTypeCode, recruitJobCode);
                return GetOk(result);
            }
            catch (Exception e)
            {
                ObjectResult result = await GetProblem(e);
                return result;
            }
        }

        /// <summary>
        /// This getter and the typed getters after it share the pair recruitJobQuestionCode and
        /// questionTemplateCode. They differ only in the DTO they return, so a caller picks the
        /// endpoint that matches the question's kind.
        /// </summary>
        [Route("GetRecruitJobClosedQuestion")]
        [HttpGet]
        public async Task<IActionResult> GetRecruitJobClosedQuestion(int recruitJobQuestionCode, int questionTemplateCode)
        {
            try
            {
                // Closed-question variant; returns a ClosedQuestionTemplateDto.
                ClosedQuestionTemplateDto result = _appService.GetRecruitJobClosedQuestion(recruitJobQuestionCode, questionTemplateCode);
                return GetOk(result);
            }
            catch (Exception e)
            {
                ObjectResult result = await GetProblem(e);
                return result;
            }
        }

        [Route("GetRecruitJobNumRangeQuestion")]
        [HttpGet]
        public async Task<IActionResult> GetRecruitJobNumRangeQuestion(int recruitJobQuestionCode, int questionTemplateCode)
        {
            try
            {
                // Numeric-range variant, with the same two codes forwarded in the same order.
                NumRangeQuestionTemplateDto result = _appService.GetRecruitJobNumRangeQuestion(recruitJobQuestionCode, questionTemplateCode);
                return GetOk(result);
            }
            catch (Exception e)
            {
                ObjectResult result = await GetProblem(e);
                return result;
            }
        }

        [Route("GetRecruitJobDateRangeQuestion")]
        [HttpGet]
        public async Task<IActionResult> GetRecruitJobDateRangeQuestion(int recruitJobQuestionCode, int questionTemplateCode)
        {
            try
            {
                // Date-range variant, with the same two codes forwarded in the same order.
                DateRangeQuestionTemplateDto result = _appService.GetRecruitJobDateRangeQuestion(recruitJobQuestionCode, questionTemplateCode);
                return GetOk(result);
            }
            catch (Exception e)
            {
                ObjectResult result = await GetProblem(e);
                return result;
            }
        }

        [Route("GetRecruitJobMultiChoiceQuestion")]
        [HttpGet]
        public async Task<IActionResult> GetRecruitJobMultiChoiceQuestion(int recruitJobQuestionCode, int questionTemplateCode)
        {
            try
            {
                // Multiple-choice variant, with the same two codes forwarded in the same order.
                MultiChoiceQuestionTemplateDto result = _appService.GetRecruitJobMultiChoiceQuestion(recruitJobQuestionCode, questionTemplateCode);
                return GetOk(result);
            }
            catch (Exception e)
            {
                ObjectResult result = await GetProblem(e);
                return result;
            }
        }

        [Route("GetRecruitJobQuestionsCount")]
        [HttpGet]
        public async Task<IActionResult> GetRecruitJobQuestionsCount(int recruitJobCode)
        {
            try
            {
                // Returns the count for the given job as a bare int.
                int result = _appService.GetRecruitJobQuestionsCount(recruitJobCode);
                return GetOk(result);
            }
            catch (Exception e)
            {
                ObjectResult result = await GetProblem(e);
                return result;
            }
        }

        /// <summary>
        /// Rating counterpart of the typed getters above, named GetRecruitRatingAnswerQuestion
        /// rather than following the GetRecruitJob prefix. It takes the same two codes.
        /// </summary>
        [Route("GetRecruitRatingAnswerQuestion")]
        [HttpGet]
        public async Task<IActionResult> GetRecruitRatingAnswerQuestion(int recruitJobQuestionCode, int questionTemplateCode)
        {
            try
            {
                RatingQuestionTemplateDto result = _appService.GetRecruitRatingAnswerQuestion(recruitJobQuestionCode, questionTemplateCode);
                return GetOk(result);
            }
            catch (Exception e)
            {
                ObjectResult result = await GetProblem(e);
                return result;
            }
        }

    }
}
