/*
 * Serves HTTP endpoints where employee opinions on competency evaluations are saved, searched and
 * prepared. Each action delegates to IEmployeeOpinionEvaluationAppService. The save action first
 * sets the audit LogData and the mail settings on that shared service, then passes the list
 * together with the request time and user. The search always runs as the current user, and
 * exceptions become responses through GetProblem.
 */
using BLL.PMS._IAppServices.PerformanceSystem;
using DAL.PMS;
using Microsoft.AspNetCore.Mvc;
using Models.PMS.PerformanceSystem;
using SharedKernel.Global.Filters;
using SharedKernel.PMS;
using DALTATO.ApiCoreBase;
using Microsoft.Extensions.Configuration;
using DALTATO.Integration;
using System.Net;
using SharedKernel.Global.SendEmailSetting;


namespace API.AdditionalHR.Controllers.PMS.PerformanceSystem
{
    public class EmployeeOpinionEvaluationController : DALTATOControllerBaseController
    {
        /// <summary>
        /// The only service used; LogData and SendMailData are properties on it that each save
        /// request sets again.
        /// </summary>
        private readonly IEmployeeOpinionEvaluationAppService _appService;

        public EmployeeOpinionEvaluationController(IEmployeeOpinionEvaluationAppService appService, IConfiguration configuration, IIntegrationManagerForCore integrationManager) : base(configuration, integrationManager)
        {
            _appService = appService;
        }

        [DALTATOPermissionAction(SharedPermission.EmployeeOpinion_Edit)]
        [HttpPost]
        public async Task<IActionResult> Post([FromBody] List<EmployeeOpinionEvaluationSaveDto> listEmployeeOpinion)
        {
            try
            {
                // Both properties are assigned before SaveEmployeeOpinion, so the save runs with
                // this request's audit and mail settings.
                _appService.LogData = LogData.CreateLogData(IPAddress, ActionBy, MenuCode, WinUserName, IsAuditingDataEnabled);
                _appService.SendMailData = SharedKernel.Global.SendEmailSetting.SendMailData.CreateFactory(IsSendMail, IsGeneralPassword);
                // The argument order here is ActionDate then ActionBy, the reverse of the
                // evaluation controller's save calls.
                _appService.SaveEmployeeOpinion(listEmployeeOpinion, ActionDate, ActionBy);
                return GetOk(HttpStatusCode.OK);
            }
            catch (Exception e)
            {
                return await GetProblem(e);
            }
        }

        [DALTATOPermissionAction(SharedPermission.EmployeeOpinion)]
        [Route("GetAllEmployeeOpinionSearch")]
        [HttpPost]
        public async Task<IActionResult> GetAllEmployeeOpinionSearch(CompetencyApprovalSearchDto search)
        {
            try
            {
                // Whatever UserCode the client posted is overwritten with the current user, so the
                // caller's identity decides which opinions the search covers.
                search.UserCode = ActionBy;
                List<EmployeeOpinionGridDto> data = _appService.GetAllSearch(search);
                return GetOk(data);
            }
            catch (Exception e)
            {
                return await GetProblem(e);
            }
        }

        [HttpGet]
        [Route("GetPrepareEmployeeOpinion")]
        public async Task<IActionResult> GetPrepareEmployeeOpinion(int competencyApprovalCode)
        {
            try
            {
                // Loads the data needed to prepare an opinion for one competency approval code.
                EmployeeOpinionPrepareDto data = _appService.GetPrepareEmployeeOpinion(competencyApprovalCode);
                return GetOk(data);
            }
            catch (Exception e)
            {
                return await GetProblem(e);
            }
        }

        [HttpGet]
        [Route("GetCompetenciesEmlements")]
        public async Task<IActionResult> GetCompetenciesEmlements(int competencyApprovalCode, int evaluator)
        {
            try
            {
                // Both keys come from the query string, and the evaluator is supplied by the
                // caller rather than taken from ActionBy.
                List<EmpOpinionCompetencyEvaluationDetailDto> lst = _appService.GetCompetenciesEmlements(competencyApprovalCode, evaluator);
                return GetOk(lst);
            }
            catch (Exception e)
            {
                return await GetProblem(e);
            }
        }


      
    }
}
