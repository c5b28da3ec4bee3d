/*
 * Exposes recruitment question templates over HTTP by forwarding each request to the injected
 * IQuestionTemplateService and shaping its result with the base class helpers GetOk and
 * GetProblem. Read actions call the service and return what it gives. Write actions do three
 * things in order: stamp an audit record on the incoming DTO, put a LogData record on the service,
 * then call the write method and echo the same DTO back. Besides general template CRUD, six
 * question kinds (closed, numeric range, date range, multi-choice, rating, ranking) each get a
 * Get, Add and Edit trio. Access is gated per action by DALTATOPermissionAction attributes, and
 * some actions carry none.
 */
using BLL.Recruitment._IAppServices;
using DAL.Recruitment;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Configuration;
using Models.Recruitment;
using SharedKernel.Global;
using SharedKernel.Global.Dto;
using SharedKernel.Global.Filters;
using DALTATO.ApiCoreBase;
using DALTATO.ExtensionMethods.Paging;
using DALTATO.Integration;
using System;
using System.Collections.Generic;
using System.Net;
using System.Threading.Tasks;

namespace API.AdditionalHR.Controllers.Recruitment
{
    /// <summary>
    /// ActionBy, ActionDate, IPAddress, MenuCode, WinUserName, IsAuditingDataEnabled, GetOk and
    /// GetProblem are not declared here and come from the base controller. Every action relies on
    /// them for audit stamps, log data and turning results or exceptions into responses.
    /// </summary>
    public class QuestionTemplateController : DALTATOControllerBaseController
    {
        /// <summary>
        /// One service instance is used by all actions. Write actions also assign its LogData
        /// property, so that property holds whatever the most recent write action on this instance
        /// set.
        /// </summary>
        private readonly IQuestionTemplateService _appService;

        /// <summary>
        /// Configuration and the integration manager go only to the base constructor; the
        /// controller itself keeps just the service.
        /// </summary>
        public QuestionTemplateController(IQuestionTemplateService appService, IConfiguration configuration
            , IIntegrationManagerForCore integrationManager)
            : base(configuration, integrationManager)
        {
            _appService = appService;
        }

        /// <summary>
        /// Lists all templates with no permission attribute and no filtering. The service calls in
        /// this class are synchronous, and the only await in each action is on GetProblem inside
        /// the catch block.
        /// </summary>
        [HttpGet]
        public async Task<IActionResult> GetQuestionTemplates()
        {
            try
            {
                var model = _appService.GetAll();
                return GetOk(model);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

        /// <summary>
        /// Reading one template needs the grid permission, and the id comes from the route segment.
        /// Whatever GetById returns is passed to GetOk unchanged.
        /// </summary>
        [DALTATOPermissionAction(Permissions.QuestionnaireTemplateGrid)]
        [HttpGet("{id}")]
        public async Task<IActionResult> Get(int id)
        {
            try
            {
                var model = _appService.GetById(id);
                return GetOk(model);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

        /// <summary>
        /// Update takes the id from the route and the template from the request; the attribute
        /// names both the grid and the edit permission.
        /// </summary>
        [DALTATOPermissionAction(Permissions.QuestionnaireTemplateGrid, Permissions.QuestionnaireTemplateEdit)]
        [HttpPut("{id}")]
        public async Task<IActionResult> Put(int id, QuestionTemplateDto value)
        {
            // The audit stamp is built before the try block, so an exception here, for example
            // from a null body, is not turned into a GetProblem response. ModificationProperties
            // is chosen because this is an update, while Post uses CreationProperties.
            value.Audit = CreateModifyDto.CreateFactory(ActionBy, ActionDate, FillOptions.ModificationProperties);
            try
            {
                // LogData is assigned on the service before Save so it is already in place when
                // the save runs. It is built from the request's IPAddress, ActionBy, MenuCode,
                // WinUserName and IsAuditingDataEnabled values.
                _appService.LogData = LogData.CreateLogData(IPAddress, ActionBy, MenuCode, WinUserName, IsAuditingDataEnabled);
                _appService.Save(value, id);
                // Returns the same DTO instance that was passed to Save, carrying its audit stamp,
                // rather than a value read back from the service.
                return GetOk(value);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

        /// <summary>
        /// Creation is gated by the add and edit permissions named in the attribute, and this route
        /// has no id segment.
        /// </summary>
        [DALTATOPermissionAction(Permissions.QuestionnaireTemplateAdd, Permissions.QuestionnaireTemplateEdit)]
        [HttpPost]
        public async Task<IActionResult> Post([FromBody] QuestionTemplateDto value)
        {
            // Creation audit properties are filled here, outside the try block, in the same way as
            // in Put.
            value.Audit = CreateModifyDto.CreateFactory(ActionBy, ActionDate, FillOptions.CreationProperties);
            try
            {
                _appService.LogData = LogData.CreateLogData(IPAddress, ActionBy, MenuCode, WinUserName, IsAuditingDataEnabled);
                // Uses the same Save as Put, passing 0 where Put passes the route id.
                _appService.Save(value, 0);
                return GetOk(value);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

        /// <summary>
        /// Deletion is gated only by the QuestionnaireTemplateDelate permission.
        /// </summary>
        [DALTATOPermissionAction(Permissions.QuestionnaireTemplateDelate)]
        [HttpDelete("{id}")]
        public async Task<IActionResult> Delete(int id)
        {
            try
            {
                // No DTO exists for a removal, so LogData is the only audit context handed to the
                // service.
                _appService.LogData = LogData.CreateLogData(IPAddress, ActionBy, MenuCode, WinUserName, IsAuditingDataEnabled);
                _appService.Remove(id);
                // The response body is the HttpStatusCode.OK enum value, not the removed template.
                return GetOk(HttpStatusCode.OK);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

        /// <summary>
        /// Returns the lookup list of question types and has no permission attribute.
        /// </summary>
        [Route("GetAllQuestionTypesList")]
        [HttpGet]
        public async Task<IActionResult> GetAllQuestionTypesList()
        {
            try
            {
                var model = _appService.GetAllQuestionTypesList();
                return GetOk(model);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

        /// <summary>
        /// The paged search is gated by a numeric permission code instead of a Permissions member.
        /// The search DTO comes from the request, and the service returns a PagingResult of grid
        /// rows.
        /// </summary>
        [DALTATOPermissionAction(5036)]
        [Route("GetQuestionTemplatesSearch")]
        [HttpPost]
        public async Task<IActionResult> GetQuestionTemplatesSearch(QuestionTemplateSearchDto search)
        {
            try
            {
                PagingResult<QuestionTemplateGridDto> result = _appService.GetAllSearch(search);
                return GetOk(result);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

        /// <summary>
        /// Reports whether a template may be removed. The id is not in the route template, so it is
        /// bound from other request values such as the query string.
        /// </summary>
        [HttpGet]
        [Route("CanRemoveQuestionTemplate")]
        public async Task<IActionResult> CanRemoveQuestionTemplate(int id)
        {
            try
            {
                // The service result, named count here, is returned as-is; deciding what a given
                // value means is left to the caller.
                var count = _appService.CanRemoveQuestionTemplate(id);
                return GetOk(count);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

        /// <summary>
        /// Gets the default questions for a job position. positionCode comes from the request
        /// values and binds to null when absent; in that case null is passed straight to the
        /// service.
        /// </summary>
        [HttpGet]
        [Route("GetDefaultQuestionsForJob")]
        public async Task<IActionResult> GetDefaultQuestionsForJob(string positionCode)
        {
            try
            {
                List<RecruitJobQuestionDto> questions = _appService.GetDefaultQuestionsForJob(positionCode);
                return GetOk(questions);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

        /// <summary>
        /// Each question kind below has a Get by id, an Add that stamps creation audit, and an Edit
        /// that stamps modification audit. All follow the same try/GetProblem pattern as the
        /// template actions above.
        /// </summary>
        [DALTATOPermissionAction(Permissions.QuestionnaireTemplateGrid)]
        [HttpGet]
        [Route("GetClosedQuestion")]
        public async Task<IActionResult> GetClosedQuestion(int id)
        {
            try
            {

                ClosedQuestionTemplateDto question = _appService.GetClosedQuestion(id);
                return GetOk(question);

            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

        [DALTATOPermissionAction(Permissions.QuestionnaireTemplateEdit)]
        [HttpPost]
        [Route("AddClosedQuestion")]
        public async Task<IActionResult> AddClosedQuestion([FromBody] ClosedQuestionTemplateDto value)
        {
            // The closed question DTO carries this creation stamp into AddClosedQuestion, and the
            // same instance is echoed back.
            value.Audit = CreateModifyDto.CreateFactory(ActionBy, ActionDate, FillOptions.CreationProperties);

            try
            {
                _appService.LogData = LogData.CreateLogData(IPAddress, ActionBy, MenuCode, WinUserName, IsAuditingDataEnabled);
                _appService.AddClosedQuestion(value);
                return GetOk(value);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

        /// <summary>
        /// Unlike the other typed Edit actions, this one passes an id to the service alongside the
        /// DTO.
        /// </summary>
        [DALTATOPermissionAction(Permissions.QuestionnaireTemplateEdit)]
        [HttpPost]
        [Route("EditClosedQuestion")]
        public async Task<IActionResult> EditClosedQuestion(ClosedQuestionTemplateDto value)
        {
            value.Audit = CreateModifyDto.CreateFactory(ActionBy, ActionDate, FillOptions.ModificationProperties);

            try
            {
                _appService.LogData = LogData.CreateLogData(IPAddress, ActionBy, MenuCode, WinUserName, IsAuditingDataEnabled);
                // The id comes from the DTO's nullable QuestionTemplateCode. When it has no value,
                // GetValueOrDefault supplies the type's default instead of throwing.
                _appService.EditClosedQuestion(value, value.QuestionTemplateCode.GetValueOrDefault());
                return GetOk(value);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

        /// <summary>
        /// This read is gated by the edit permission, whereas the closed, date range, multi-choice,
        /// ranking and open question reads use the grid permission.
        /// </summary>
        [DALTATOPermissionAction(Permissions.QuestionnaireTemplateEdit)]
        [HttpGet]
        [Route("GetNumRangeQuestion")]
        public async Task<IActionResult> GetNumRangeQuestion(int id)
        {
            try
            {

                NumRangeQuestionTemplateDto question = _appService.GetNumRangeQuestion(id);
                return GetOk(question);

            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

        [DALTATOPermissionAction(Permissions.QuestionnaireTemplateEdit)]
        [HttpPost]
        [Route("AddNumRangeQuestion")]
        public async Task<IActionResult> AddNumRangeQuestion([FromBody] NumRangeQuestionTemplateDto value)
        {
            // Creation stamp first, then LogData, then the service call: the same order every Add
            // action keeps.
            value.Audit = CreateModifyDto.CreateFactory(ActionBy, ActionDate, FillOptions.CreationProperties);

            try
            {
                _appService.LogData = LogData.CreateLogData(IPAddress, ActionBy, MenuCode, WinUserName, IsAuditingDataEnabled);
                _appService.AddNumRangeQuestion(value);
                return GetOk(value);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

        [DALTATOPermissionAction(Permissions.QuestionnaireTemplateEdit)]
        [HttpPost]
        [Route("EditNumRangeQuestion")]
        public async Task<IActionResult> EditNumRangeQuestion(NumRangeQuestionTemplateDto value)
        {
            value.Audit = CreateModifyDto.CreateFactory(ActionBy, ActionDate, FillOptions.ModificationProperties);

            try
            {
                _appService.LogData = LogData.CreateLogData(IPAddress, ActionBy, MenuCode, WinUserName, IsAuditingDataEnabled);
                // The DTO is the only argument, so any identifier of the question being edited has
                // to travel inside it.
                _appService.EditNumRangeQuestion(value);
                return GetOk(value);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

        /// <summary>
        /// The grid permission covers reading a date range question, as it does for closed
        /// questions.
        /// </summary>
        [DALTATOPermissionAction(Permissions.QuestionnaireTemplateGrid)]
        [HttpGet]
        [Route("GetDateRangeQuestion")]
        public async Task<IActionResult> GetDateRangeQuestion(int id)
        {
            try
            {

                DateRangeQuestionTemplateDto question = _appService.GetDateRangeQuestion(id);
                return GetOk(question);

            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

        [DALTATOPermissionAction(Permissions.QuestionnaireTemplateEdit)]
        [HttpPost]
        [Route("AddDateRangeQuestion")]
        public async Task<IActionResult> AddDateRangeQuestion([FromBody] DateRangeQuestionTemplateDto value)
        {
            // Stamps creation audit on the date range DTO before the try block, so a failure here
            // escapes GetProblem.
            value.Audit = CreateModifyDto.CreateFactory(ActionBy, ActionDate, FillOptions.CreationProperties);

            try
            {
                _appService.LogData = LogData.CreateLogData(IPAddress, ActionBy, MenuCode, WinUserName, IsAuditingDataEnabled);
                _appService.AddDateRangeQuestion(value);
                return GetOk(value);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

        [DALTATOPermissionAction(Permissions.QuestionnaireTemplateEdit)]
        [HttpPost]
        [Route("EditDateRangeQuestion")]
        public async Task<IActionResult> EditDateRangeQuestion(DateRangeQuestionTemplateDto value)
        {
            value.Audit = CreateModifyDto.CreateFactory(ActionBy, ActionDate, FillOptions.ModificationProperties);

            try
            {
                _appService.LogData = LogData.CreateLogData(IPAddress, ActionBy, MenuCode, WinUserName, IsAuditingDataEnabled);
                // Like the other typed edits except the closed one, only the DTO is passed.
                _appService.EditDateRangeQuestion(value);
                return GetOk(value);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

        /// <summary>
        /// Reading a multi-choice question needs only the grid permission; the id is bound from
        /// request values, not the route.
        /// </summary>
        [DALTATOPermissionAction(Permissions.QuestionnaireTemplateGrid)]
        [HttpGet]
        [Route("GetMultiChoiceQuestion")]
        public async Task<IActionResult> GetMultiChoiceQuestion(int id)
        {
            try
            {

                MultiChoiceQuestionTemplateDto question = _appService.GetMultiChoiceQuestion(id);
                return GetOk(question);

            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

        [DALTATOPermissionAction(Permissions.QuestionnaireTemplateEdit)]
        [HttpPost]
        [Route("AddMultiChoiceQuestion")]
        public async Task<IActionResult> AddMultiChoiceQuestion([FromBody] MultiChoiceQuestionTemplateDto value)
        {
            value.Audit = CreateModifyDto.CreateFactory(ActionBy, ActionDate, FillOptions.CreationProperties);

            try
            {
                _appService.LogData = LogData.CreateLogData(IPAddress, ActionBy, MenuCode, WinUserName, IsAuditingDataEnabled);
                // The echoed DTO is the instance handed to AddMultiChoiceQuestion, with its audit
                // stamp.
                _appService.AddMultiChoiceQuestion(value);
                return GetOk(value);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

        [DALTATOPermissionAction(Permissions.QuestionnaireTemplateEdit)]
        [HttpPost]
        [Route("EditMultiChoiceQuestion")]
        public async Task<IActionResult> EditMultiChoiceQuestion(MultiChoiceQuestionTemplateDto value)
        {
            value.Audit = CreateModifyDto.CreateFactory(ActionBy, ActionDate, FillOptions.ModificationProperties);

            try
            {
                _appService.LogData = LogData.CreateLogData(IPAddress, ActionBy, MenuCode, WinUserName, IsAuditingDataEnabled);
                _appService.EditMultiChoiceQuestion(value);
                return GetOk(value);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

        /// <summary>
        /// This read is gated by the edit permission, the same as GetNumRangeQuestion.
        /// </summary>
        [DALTATOPermissionAction(Permissions.QuestionnaireTemplateEdit)]
        [HttpGet]
        [Route("GetRatingQuestion")]
        public async Task<IActionResult> GetRatingQuestion(int id)
        {
            try
            {

                RatingQuestionTemplateDto question = _appService.GetRatingQuestion(id);
                return GetOk(question);

            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

        [DALTATOPermissionAction(Permissions.QuestionnaireTemplateEdit)]
        [HttpPost]
        [Route("AddRatingQuestion")]
        public async Task<IActionResult> AddRatingQuestion([FromBody] RatingQuestionTemplateDto value)
        {
            // Rating questions follow the same add sequence as the other kinds: audit stamp,
            // LogData, service call, echo.
            value.Audit = CreateModifyDto.CreateFactory(ActionBy, ActionDate, FillOptions.CreationProperties);

            try
            {
                _appService.LogData = LogData.CreateLogData(IPAddress, ActionBy, MenuCode, WinUserName, IsAuditingDataEnabled);
                _appService.AddRatingQuestion(value);
                return GetOk(value);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

        [DALTATOPermissionAction(Permissions.QuestionnaireTemplateEdit)]
        [HttpPost]
        [Route("EditRatingQuestion")]
        public async Task<IActionResult> EditRatingQuestion(RatingQuestionTemplateDto value)
        {
            value.Audit = CreateModifyDto.CreateFactory(ActionBy, ActionDate, FillOptions.ModificationProperties);

            try
            {
                _appService.LogData = LogData.CreateLogData(IPAddress, ActionBy, MenuCode, WinUserName, IsAuditingDataEnabled);
                // Modification audit and LogData are set before this call, in the same order as in
                // the other Edit actions.
                _appService.EditRatingQuestion(value);
                return GetOk(value);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

        /// <summary>
        /// Ranking questions are read with the grid permission.
        /// </summary>
        [DALTATOPermissionAction(Permissions.QuestionnaireTemplateGrid)]
        [HttpGet]
        [Route("GetRankingQuestion")]
        public async Task<IActionResult> GetRankingQuestion(int id)
        {
            try
            {

                RankingQuestionTemplateDto question = _appService.GetRankingQuestion(id);
                return GetOk(question);

            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

        [DALTATOPermissionAction(Permissions.QuestionnaireTemplateEdit)]
        [HttpPost]
        [Route("AddRankingQuestion")]
        public async Task<IActionResult> AddRankingQuestion([FromBody] RankingQuestionTemplateDto value)
        {
            value.Audit = CreateModifyDto.CreateFactory(ActionBy, ActionDate, FillOptions.CreationProperties);

            try
            {
                _appService.LogData = LogData.CreateLogData(IPAddress, ActionBy, MenuCode, WinUserName, IsAuditingDataEnabled);
                // Creation audit travels on the ranking DTO, and LogData travels on the service.
                _appService.AddRankingQuestion(value);
                return GetOk(value);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

        [DALTATOPermissionAction(Permissions.QuestionnaireTemplateEdit)]
        [HttpPost]
        [Route("EditRankingQuestion")]
        public async Task<IActionResult> EditRankingQuestion(RankingQuestionTemplateDto value)
        {
            value.Audit = CreateModifyDto.CreateFactory(ActionBy, ActionDate, FillOptions.ModificationProperties);

            try
            {
                _appService.LogData = LogData.CreateLogData(IPAddress, ActionBy, MenuCode, WinUserName, IsAuditingDataEnabled);
                // Only the DTO is passed, so the edited ranking question is identified from its
                // own fields.
                _appService.EditRankingQuestion(value);
                return GetOk(value);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

        /// <summary>
        /// Open questions have no dedicated service method.
        /// </summary>
        [DALTATOPermissionAction(Permissions.QuestionnaireTemplateGrid)]
        [HttpGet]
        [Route("GetOpenQuestion")]
        public async Task<IActionResult> GetOpenQuestion(int id)
        {
            try
            {

                // Returns the same GetById result as Get(id), but with the id bound from request
                // values under its own route.
                QuestionTemplateDto question = _appService.GetById(id);
                return GetOk(question);

            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

        /// <summary>
        /// surveyTypeCode is a route segment here, and no permission attribute applies.
        /// </summary>
        [HttpGet]
        [Route("GetQuestionsSurveyWithoutCategories/{surveyTypeCode}")]
        public async Task<IActionResult> GetQuestionsSurveyWithoutCategories(int surveyTypeCode)
        {
            try
            {
                // Whatever the service returns for the survey type is passed to GetOk unchanged,
                // so an empty result is not turned into an error.
                var model = _appService.GetQuestionsSurveyWithoutCategories(surveyTypeCode);
                return GetOk(model);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }
    }
}
