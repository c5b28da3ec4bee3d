/*
 * Serves HTTP endpoints for employee evaluations. KPI evaluations go through
 * IAppEmployeeEvaluationAppService, and competency, self-evaluation and survey answers go through
 * IAppEmployeeCompetencyEvaluationAppService. Most actions pass the current user (ActionBy), and
 * some also pass the request time (ActionDate), into the service along with the query values. What
 * a caller gets back can therefore depend on who is asking, not only on the parameters. Unlike the
 * other controllers here, every failure is turned into the response by SSTException.GetException
 * rather than GetProblem.
 */
using BLL.PMS._IAppServices.PerformanceSystem;
using Microsoft.AspNetCore.Mvc;
using Models.PMS.PerformanceSystem;
using SharedKernel.Global.Dto;
using SharedKernel.Global.Exceptions;
using SharedKernel.Global.Filters;
using SharedKernel.PMS;
using DALTATO.ApiCoreBase;
using DALTATO.Integration;
using System.Net;
using Microsoft.Extensions.Configuration;
using Models.PMS.PerformanceSystem.QuestionTemplate;
using DAL.PMS;
using BLL.PMS._IAppServices;


namespace API.AdditionalHR.Controllers.PMS.PerformanceSystem
{
    public class EmployeeEvaluationController : DALTATOControllerBaseController
    {
        /// <summary>
        /// Handles the KPI side: evaluation categories, evaluation grids, loading one
        /// sub-evaluation, and saving KPI results.
        /// </summary>
        private readonly IAppEmployeeEvaluationAppService _appService;
        /// <summary>
        /// Handles the competency side: competency and self-evaluation data, saving competency
        /// evaluations, and survey questions and answers.
        /// </summary>
        private readonly IAppEmployeeCompetencyEvaluationAppService _appServiceCompetencyEvaluation;

        public EmployeeEvaluationController(IAppEmployeeEvaluationAppService appService
                                            , IConfiguration configuration
                                            , IIntegrationManagerForCore integrationManager
                                            , IAppEmployeeCompetencyEvaluationAppService appServiceCompetencyEvaluation)
            : base(configuration, integrationManager)
        {
            _appService = appService;
            _appServiceCompetencyEvaluation = appServiceCompetencyEvaluation;
        }

        [DALTATOPermissionAction(SharedPermission.EvaluationKPI)]
        [HttpGet]
        [Route("GetEvaluationCategories")]
        public async Task<IActionResult> GetEvaluationCategories(int appraisalSettingCode)
        {
            try
            {
                // The setting code comes from the query string, and the current user and request
                // time are passed with it, so the categories returned can vary by caller and date.
                List<EvaluationCategoryListDto> lst = _appService.GetEvaluationCategories(appraisalSettingCode, ActionBy, ActionDate);
                return GetOk(lst);
            }
            catch (Exception e)
            {
                return await SSTException.GetException(e);
            }
        }

        [DALTATOPermissionAction(SharedPermission.EvaluationKPI)]
        [HttpGet]
        [Route("GetAllEmployeeEvaluation")]
        public async Task<IActionResult> GetAllEmployeeEvaluation(int appraisalSettingCode, byte type, byte? evaluationStatus, int? employeeId)
        {
            try
            {
                // type is a required byte, while evaluationStatus and employeeId are nullable, so
                // they may be left out of the query. The nulls are passed to the service as they
                // are, along with the caller's ActionBy and ActionDate.
                List<AppEmployeeEvaluationGridDto> res = _appService.GetAllEmployeeEvaluation(appraisalSettingCode, ActionBy, ActionDate, type, evaluationStatus, employeeId);
                return GetOk(res);
            }
            catch (Exception e)
            {
                return await SSTException.GetException(e);
            }
        }

        [DALTATOPermissionAction(SharedPermission.EvaluationKPI)]
        [HttpGet]
        [Route("GetEmployeeToEvaluate")]
        public async Task<IActionResult> GetEmployeeToEvaluate(int appraisalEmployeeSubEvaluationCode)
        {
            try
            {
                // Loads one record by its sub-evaluation code alone; unlike the list calls, no
                // user or date is passed.
                AppEmployeeEvaluationGetDto lst = _appService.GetEmployeeToEvaluate(appraisalEmployeeSubEvaluationCode);
                return GetOk(lst);
            }
            catch (Exception e)
            {
                return await SSTException.GetException(e);
            }
        }

        [DALTATOPermissionAction(SharedPermission.EvaluationKPI_Add)]
        [HttpPost]
        public async Task<IActionResult> Post([FromBody] List<AppEmployeeEvaluationAddDto> empKPIResultList)
        {
            try
            {
                // LogData is set before the save so the KPI write runs with this request's audit
                // context.
                _appService.LogData = LogData.CreateLogData(IPAddress, ActionBy, MenuCode, WinUserName, IsAuditingDataEnabled);
                // The whole list of KPI results is saved in a single call, stamped with the
                // current user and time.
                _appService.SaveEmployeeEvaluationKPI(empKPIResultList,ActionBy,ActionDate);
                return GetOk(HttpStatusCode.OK);
            }
            catch (Exception e)
            {
                return await SSTException.GetException(e);
            }
        }

        [DALTATOPermissionAction(SharedPermission.EvaluationKPI)]
        [HttpGet]
        [Route("GetCompetencyTypeEvaluation")]
        public async Task<IActionResult> GetCompetencyTypeEvaluation(int appraisalSettingDetailCode, int periodCode, int employeeCode, int competencyCategoryType)
        {
            try
            {
                // The employee being evaluated comes from employeeCode, while ActionBy is passed
                // separately as the evaluator.
                var res = _appServiceCompetencyEvaluation.GetEmployeeCompetencyTypeEvaluation(appraisalSettingDetailCode, periodCode, employeeCode, ActionBy, competencyCategoryType);
                return GetOk(res);                
            }
            catch (Exception e)
            {
                return await SSTException.GetException(e);
            }

        }

        [DALTATOPermissionAction(SharedPermission.EvaluationKPI)]
        [HttpGet]
        [Route("GetEmployeeCompetencyEvaluation")]
        public async Task<IActionResult> GetEmployeeCompetencyEvaluation(int competencySettingCode, int employeeCode, int periodCode)
        {
            try
            {
                // Takes the same kind of employee and period codes as the type-level call above,
                // but is keyed by competencySettingCode and does not pass competencyCategoryType.
                var res = _appServiceCompetencyEvaluation.GetEmployeeCompetencyEvaluation(competencySettingCode, employeeCode, ActionBy, periodCode);
                return GetOk(res);                
            }
            catch (Exception e)
            {
                return await SSTException.GetException(e);
            }

        }
         [DALTATOPermissionAction(SharedPermission.EvaluationKPI_Add)]
        [HttpPost]
        [Route("SaveEmployeeCompetencyEvaluation")]
        public async Task<IActionResult> SaveEmployeeCompetencyEvaluation(CompetencyEvaluationMasterSaveDto competencyEvaluation)
        {
            try
            {
                _appService.LogData = LogData.CreateLogData(IPAddress, ActionBy, MenuCode, WinUserName, IsAuditingDataEnabled);
                // SendMailData is built from the base controller's IsSendMail and
                // IsGeneralPassword flags and assigned before the save, so the save runs with this
                // request's mail settings.
                _appServiceCompetencyEvaluation.SendMailData = SharedKernel.Global.SendEmailSetting.SendMailData.CreateFactory(IsSendMail, IsGeneralPassword);
                // Saves the master DTO with the current user and time; the response carries only
                // HttpStatusCode.OK.
                _appServiceCompetencyEvaluation.SaveEmployeeCompetencyEvaluation(competencyEvaluation, ActionBy, ActionDate);
                return GetOk(HttpStatusCode.OK);
            }
            catch (Exception e)
            {
                return await SSTException.GetException(e);
            }

        }

        [DALTATOPermissionAction(SharedPermission.EvaluationKPI)]
        [HttpGet]
        [Route("GetCompetencyTypeSelfEvaluation")]
        public async Task<IActionResult> GetCompetencyTypeSelfEvaluation(int appraisalSettingDetailCode, int periodCode, int competencyCategoryType)
        {
            try
            {
                // No employee code is read from the query; the only identity passed is ActionBy,
                // together with ActionDate and the category type.
                var res = _appServiceCompetencyEvaluation.GetCompetencyTypeSelfEvaluation(appraisalSettingDetailCode, periodCode,ActionDate,ActionBy,competencyCategoryType);
                return GetOk(res);
            }
            catch (Exception e)
            {
                return await SSTException.GetException(e);
            }
        }

        [DALTATOPermissionAction(SharedPermission.EvaluationKPI)]
        [HttpGet]
        [Route("GetCompetencySelfEvaluation")]
        public async Task<IActionResult> GetCompetencySelfEvaluation(int competencySettingCode, int periodCode)
        {
            try
            {
                // Self-evaluation counterpart of GetEmployeeCompetencyEvaluation: the employee
                // code is replaced by ActionBy, and no date is passed.
                var res = _appServiceCompetencyEvaluation.GetCompetencySelfEvaluation(competencySettingCode, ActionBy,periodCode);
                return GetOk(res);
            }
            catch (Exception e)
            {
                return await SSTException.GetException(e);
            }

        }

        /// <summary>
        /// Survey actions are guarded by the OpinionSetting permissions rather than EvaluationKPI,
        /// even though they live in this controller.
        /// </summary>
        [DALTATOPermissionAction(SharedPermission.OpinionSetting)]
        [HttpGet]
        [Route("GetSurveyQuestionAnswer")]
        public async Task<IActionResult> GetSurveyQuestionAnswer(int employeeCode, int appraisalSettingDetailCode, int subEvaluationCode
                                                                , int evaluationType, int competencyCategoryType)
        {
            try
            {
                // All five keys come from the query; no user or date from the request is passed.
                var res = _appServiceCompetencyEvaluation.GetSurveyQuestionAnswer(employeeCode, appraisalSettingDetailCode, subEvaluationCode, evaluationType, competencyCategoryType);
                return GetOk(res);
            }
            catch (Exception e)
            {
                return await SSTException.GetException(e);
            }
        }

        [DALTATOPermissionAction(SharedPermission.OpinionSetting_Add)]
        [HttpPost]
        [Route("SaveEmployeeEvaluationSurveyAnswer")]
        public async Task<IActionResult> SaveEmployeeEvaluationSurveyAnswer(List<EmployeeEvaluationSurveyAnswerDto> questionLst)
        {
            try
            {
                // The answer list is passed on as received, and no user, date or log data is
                // supplied with it.
                _appServiceCompetencyEvaluation.SaveEmployeeEvaluationSurveyAnswer(questionLst);
                return GetOk(System.Net.HttpStatusCode.OK);
            }
            catch (Exception e)
            {
                return await SSTException.GetException(e);
            }
        }
        
    }
}
