/*
 * Exposes HTTP endpoints that read and save competency settings for appraisals, along with their
 * type settings, type setting details, manager evaluation details and attendance rules. Each
 * action delegates to one of four injected application services and wraps the result with the base
 * controller's GetOk, or turns any caught exception into a response through GetProblem. Save
 * actions follow a fixed order: stamp each incoming DTO with a creation or modification audit
 * built from ActionBy and ActionDate, then assign LogData on the target service, then call its
 * save method. The service calls are synchronous; only GetProblem is awaited.
 */
#region Includes

using Models.PMS.PerformanceSystem;
using SharedKernel.Global.Filters;
using System;
using System.Collections.Generic;
using System.Net;
using System.Threading.Tasks;
using BLL.PMS._IAppServices.PerformanceSystem;
using API.PMS;
using DAL.PMS;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Configuration;

using SharedKernel.Global.Dto;
using System.Linq;
using DALTATO.ApiCoreBase;
using DALTATO.Integration;

#endregion Includes

namespace API.PMS.Controllers.PerformanceSystem
{
    /// <summary>
    /// Each action reads caller details (ActionBy, ActionDate, IPAddress, MenuCode, WinUserName)
    /// from the base controller rather than from the request body.
    /// </summary>
    public class CompetencySettingController : DALTATOControllerBaseController
    {
        /// <summary>
        /// Main service for competency settings; it also serves the two lookup lists at the end of
        /// the controller.
        /// </summary>
        private readonly ICompetencySettingAppService _appService;
        private readonly ICompetencyTypeSettingAppService _competencyTypeSettingAppService;
        private readonly ICompetencyTypeSettingDetailAppService _competencyTypeSettingDetailAppService;
        private readonly ICompetencySettingAttendanceAppService _competencySettingAttendanceAppService;

        /// <summary>
        /// Configuration and the integration manager are passed to the base controller; the four
        /// services are kept for the actions below.
        /// </summary>
        public CompetencySettingController(ICompetencySettingAppService appService, ICompetencyTypeSettingAppService competencyTypeSettingAppService, ICompetencyTypeSettingDetailAppService competencyTypeSettingDetailAppService, ICompetencySettingAttendanceAppService competencySettingAttendanceAppService, IConfiguration configuration,
            IIntegrationManagerForCore integrationManager) : base(configuration, integrationManager)
        {
            _appService = appService;
            _competencyTypeSettingAppService = competencyTypeSettingAppService;
            _competencyTypeSettingDetailAppService = competencyTypeSettingDetailAppService;
            _competencySettingAttendanceAppService = competencySettingAttendanceAppService;
        }
        #region API-ExecutiveCompanyEmployeing


        #region API-Get

        /// <summary>
        /// Search by appraisal setting; ActionBy is passed too, so the service receives the current
        /// caller with the query.
        /// </summary>
        [DALTATOPermissionAction(26123)]
        [Route("GetCompetencySettingSearch")]
        [HttpGet]
        public async Task<IActionResult> GetCompetencySettingSearch(int appraisalSettingCode)
        {
            try
            {
                var result = _appService.GetAllSearch(appraisalSettingCode, ActionBy);
                return GetOk(result);
            }

            catch (Exception exception)
            {
                return await GetProblem(exception);
            }
        }
        [DALTATOPermissionAction(26123)]
        [HttpGet, Route("GetCompetencySetting")]
        public async Task<IActionResult> GetCompetencySetting(int appraisalSettingDetailCode)
        {
            try
            {
                // The detail code from the query string is handed to GetById unchanged.
                var result = _appService.GetById(appraisalSettingDetailCode);

                return GetOk(result);
            }

            catch (Exception exception)
            {
                return await GetProblem(exception);
            }
        }

        #endregion API-Get
        /// <summary>
        /// Existing rows are recognised by CompetencySettingCode being greater than zero.
        /// </summary>
        [DALTATOPermissionAction(26124)]
        [HttpPost, Route("SaveCompetencySetting")]
        public async Task<IActionResult> SaveCompetencySetting([FromBody] List<CompetencySettingDto> valueList)
        {
            // This loop runs before the try block, so an exception raised here, for example from a
            // null body, does not go through GetProblem.
            foreach (var item in valueList)
            {
                // Example: a code of 12 gets a modification audit, while 0 or a negative code gets
                // a creation audit.
                item.Audit = item.CompetencySettingCode > 0 ? CreateModifyDto.CreateFactory(ActionBy, ActionDate, SharedKernel.Global.FillOptions.ModificationProperties) : CreateModifyDto.CreateFactory(ActionBy, ActionDate);
            }

            try
            {
                // LogData is assigned on the service right before Save, so the save call receives
                // this request's caller, IP and menu details.
                _appService.LogData = LogData.CreateLogData(IPAddress, ActionBy, MenuCode, WinUserName, IsAuditingDataEnabled);

                _appService.Save(valueList);

                // Success returns the status code value itself as the payload rather than the
                // saved data.
                return GetOk(HttpStatusCode.OK);
            }
            catch (Exception exception)
            {
                return await GetProblem(exception);

            }
        }

        [DALTATOPermissionAction(26124)]
        [HttpPost, Route("SubmitSubCompetencySetting")]
        public async Task<IActionResult> SubmitSubCompetencySetting(int appraisalSettingDetailCode)
        {
            try
            {
                _appService.LogData = LogData.CreateLogData(IPAddress, ActionBy, MenuCode, WinUserName, IsAuditingDataEnabled);

                // Submits the sub-competency settings under one appraisal setting detail, passing
                // the current action date and user.
                _appService.SubmitSubCompetencySetting(appraisalSettingDetailCode, ActionDate, ActionBy);

                return GetOk(HttpStatusCode.OK);
            }
            catch (Exception exception)
            {
                return await GetProblem(exception);
            }
        }

        [DALTATOPermissionAction(26123)]
        [HttpGet, Route("GetCompetencyTypeSetting")]
        public async Task<IActionResult> GetCompetencyTypeSetting(int competencySettingCode)
        {
            try
            {
                // The competency setting code is passed to the type setting service's GetById to
                // fetch the type settings under that setting.
                var result = _competencyTypeSettingAppService.GetById(competencySettingCode);

                return GetOk(result);
            }

            catch (Exception exception)
            {
                return await GetProblem(exception);
            }
        }

        /// <summary>
        /// Here the key is nullable, so new and existing rows are split by two filters instead of
        /// one conditional.
        /// </summary>
        [DALTATOPermissionAction(26124)]
        [HttpPost, Route("SaveCompetencyTypeSetting")]
        public async Task<IActionResult> SaveCompetencyTypeSetting([FromBody] List<CompetencyTypeSettingDto> valueList)
        {

            // Null or zero keys get a creation audit; ToList materialises the filtered items
            // before they are changed.
            foreach (var item in valueList.Where(p => p.CompetencyTypeSettingCode == null || p.CompetencyTypeSettingCode == 0).ToList())
            {
                item.Audit = CreateModifyDto.CreateFactory(ActionBy, ActionDate);
            }
            // Only positive keys get a modification audit; an item with a negative key matches
            // neither filter and keeps whatever Audit it arrived with.
            foreach (var item in valueList.Where(p => (p.CompetencyTypeSettingCode != null && p.CompetencyTypeSettingCode > 0)).ToList())
            {
                item.Audit = CreateModifyDto.CreateFactory(ActionBy, ActionDate, SharedKernel.Global.FillOptions.ModificationProperties);
            }
            try
            {
                _competencyTypeSettingAppService.LogData = LogData.CreateLogData(IPAddress, ActionBy, MenuCode, WinUserName, IsAuditingDataEnabled);

                _competencyTypeSettingAppService.Save(valueList);

                return GetOk(HttpStatusCode.OK);
            }
            catch (Exception exception)
            {
                return await GetProblem(exception);

            }
        }

        /// <summary>
        /// Returns the details for one competency type setting, looked up by its code.
        /// </summary>
        [DALTATOPermissionAction(26123)]
        [HttpGet, Route("GetCompetencyTypeSettingDetail")]
        public async Task<IActionResult> GetCompetencyTypeSettingDetail(int competencyTypeSettingCode)
        {
            try
            {
                var result = _competencyTypeSettingDetailAppService.GetById(competencyTypeSettingCode);

                return GetOk(result);
            }

            catch (Exception exception)
            {
                return await GetProblem(exception);
            }
        }

        [DALTATOPermissionAction(26124)]
        [HttpPost, Route("SaveCompetencyTypeSettingDetail")]
        public async Task<IActionResult> SaveCompetencyTypeSettingDetail([FromBody] List<CompetencyTypeSettingDetailDto> valueList)
        {

            // Same split as the type setting save: for example, a null key gets a creation audit,
            // 7 gets a modification audit, and -1 gets neither.
            foreach (var item in valueList.Where(p => p.CompetencyTypeSettingDetailCode == null || p.CompetencyTypeSettingDetailCode == 0).ToList())
            {
                item.Audit = CreateModifyDto.CreateFactory(ActionBy, ActionDate);
            }
            foreach (var item in valueList.Where(p => (p.CompetencyTypeSettingDetailCode != null && p.CompetencyTypeSettingDetailCode > 0)).ToList())
            {
                item.Audit = CreateModifyDto.CreateFactory(ActionBy, ActionDate, SharedKernel.Global.FillOptions.ModificationProperties);
            }
            try
            {
                _competencyTypeSettingDetailAppService.LogData = LogData.CreateLogData(IPAddress, ActionBy, MenuCode, WinUserName, IsAuditingDataEnabled);

                _competencyTypeSettingDetailAppService.Save(valueList);

                return GetOk(HttpStatusCode.OK);
            }
            catch (Exception exception)
            {
                return await GetProblem(exception);

            }
        }

        /// <summary>
        /// Saves manager evaluation details through the type setting detail service, using its
        /// dedicated method rather than Save.
        /// </summary>
        [DALTATOPermissionAction(26124)]
        [HttpPost, Route("SaveCompetencyManagerEvaluationSettingDetail")]
        public async Task<IActionResult> SaveCompetencyManagerEvaluationSettingDetail([FromBody] List<CompetencyTypeSettingManagerDetailDto> valueList)
        {

            foreach (var item in valueList.Where(p => p.CompetencyTypeSettingDetailCode == null || p.CompetencyTypeSettingDetailCode == 0).ToList())
            {
                item.Audit = CreateModifyDto.CreateFactory(ActionBy, ActionDate);
            }

            // Unlike the other saves, existing rows here are stamped with
            // FillOptions.AllProperties instead of ModificationProperties.
            foreach (var item in valueList.Where(p => p.CompetencyTypeSettingDetailCode != null && p.CompetencyTypeSettingDetailCode > 0).ToList())
            {
                item.Audit = CreateModifyDto.CreateFactory(ActionBy, ActionDate, SharedKernel.Global.FillOptions.AllProperties);
            }

            try
            {
                _competencyTypeSettingDetailAppService.LogData = LogData.CreateLogData(IPAddress, ActionBy, MenuCode, WinUserName, IsAuditingDataEnabled);

                _competencyTypeSettingDetailAppService.SaveCompetencyManagerEvaluationSettingDetail(valueList);

                return GetOk(HttpStatusCode.OK);
            }
            catch (Exception exception)
            {
                return await GetProblem(exception);

            }
        }

        /// <summary>
        /// Reads the attendance rules attached to one competency setting.
        /// </summary>
        [DALTATOPermissionAction(26123)]
        [HttpGet, Route("GetCompetencySettingAttendance")]
        public async Task<IActionResult> GetCompetencySettingAttendance(int competencySettingCode)
        {
            try
            {
                var result = _competencySettingAttendanceAppService.GetById(competencySettingCode);

                return GetOk(result);
            }

            catch (Exception exception)
            {
                return await GetProblem(exception);
            }
        }

        [DALTATOPermissionAction(26124)]
        [HttpPost, Route("SaveCompetencySettingAttendance")]
        public async Task<IActionResult> SaveCompetencySettingAttendance([FromBody] List<CompetencySettingAttendanceDto> valueList)
        {

            // New attendance rows are those whose key is null or zero; the next loop handles
            // positive keys, and negative keys get no audit.
            foreach (var item in valueList.Where(p => p.CompetencySettingAttendanceCode == null || p.CompetencySettingAttendanceCode == 0).ToList())
            {
                item.Audit = CreateModifyDto.CreateFactory(ActionBy, ActionDate);
            }
            foreach (var item in valueList.Where(p => (p.CompetencySettingAttendanceCode != null && p.CompetencySettingAttendanceCode > 0)).ToList())
            {
                item.Audit = CreateModifyDto.CreateFactory(ActionBy, ActionDate, SharedKernel.Global.FillOptions.ModificationProperties);
            }
            try
            {
                _competencySettingAttendanceAppService.LogData = LogData.CreateLogData(IPAddress, ActionBy, MenuCode, WinUserName, IsAuditingDataEnabled);

                _competencySettingAttendanceAppService.Save(valueList);

                return GetOk(HttpStatusCode.OK);
            }
            catch (Exception exception)
            {
                return await GetProblem(exception);

            }
        }

        /// <summary>
        /// This lookup has no DALTATOPermissionAction attribute, unlike the other actions, and it
        /// takes no parameters.
        /// </summary>
        [HttpGet, Route("GetAttendanceRulesTypes")]
        public async Task<IActionResult> GetAttendanceRulesTypes()
        {
            try
            {
                var result = _appService.GetAttendanceRulesTypes();

                return GetOk(result);
            }

            catch (Exception exception)
            {
                return await GetProblem(exception);
            }
        }


        /// <summary>
        /// Returns the user type list from the main competency setting service; like the previous
        /// action, it has no permission attribute.
        /// </summary>
        [HttpGet, Route("GetCompetencySettingUserType")]
        public async Task<IActionResult> GetCompetencySettingUserType()
        {
            try
            {
                var result = _appService.GetCompetencySettingUserType();

                return GetOk(result);
            }

            catch (Exception exception)
            {
                return await GetProblem(exception);
            }
        }

        #endregion
    }
}
