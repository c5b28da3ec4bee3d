/*
 * Exposes HTTP endpoints that read and save competency settings for performance appraisal. The
 * endpoints fall into four sections, each backed by its own injected app service: the competency
 * setting itself, its competency types, the details under each type, and attendance settings.
 * Every action calls its service inside try, wraps the result with GetOk, and turns any exception
 * into the response built by GetProblem. Save actions first stamp each incoming DTO with a
 * creation or modification audit built from the request's user and time, then attach log context
 * to the service, then call it. Reads carry permission 26123 and writes 26124, while the two
 * lookup actions carry no permission attribute.
 */
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Configuration;
using Newtonsoft.Json.Linq;
using SharedKernel.Global;
using SharedKernel.Global.Dto;
using SharedKernel.Global.Filters;
using SharedKernel.PMS;
using DALTATO.ApiCoreBase;
using DALTATO.Integration;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Net;
using System.Threading.Tasks;

namespace API.AdditionalHR.Controllers.PMS.PerformanceSystem
{
    /// <summary>
    /// ActionBy, ActionDate, IPAddress, MenuCode, WinUserName, IsAuditingDataEnabled, GetOk and
    /// GetProblem are used here without being declared, so they come from the base controller.
    /// </summary>
    public class CompetencySettingController : DALTATOControllerBaseController
    {
        /// <summary>
        /// Main service: it searches, fetches and saves competency settings, performs the final
        /// submit, and serves both lookups.
        /// </summary>
        private readonly BLL.PMS._IAppServices.PerformanceSystem.ICompetencySettingAppService _appService;
        /// <summary>
        /// Reads and saves the competency types under a competency setting.
        /// </summary>
        private readonly BLL.PMS._IAppServices.PerformanceSystem.ICompetencyTypeSettingAppService _competencyTypeSettingAppService;
        /// <summary>
        /// Serves both the plain type-detail save and the manager evaluation save, so both of those
        /// actions set LogData on this one instance.
        /// </summary>
        private readonly BLL.PMS._IAppServices.PerformanceSystem.ICompetencyTypeSettingDetailAppService _competencyTypeSettingDetailAppService;
        /// <summary>
        /// Reads and saves the attendance settings of a competency setting.
        /// </summary>
        private readonly BLL.PMS._IAppServices.PerformanceSystem.ICompetencySettingAttendanceAppService _competencySettingAttendanceAppService;

        #region Constructor


        /// <summary>
        /// All four services come from dependency injection; configuration and the integration
        /// manager are passed only to the base controller.
        /// </summary>
        public CompetencySettingController(BLL.PMS._IAppServices.PerformanceSystem.ICompetencySettingAppService appService, BLL.PMS._IAppServices.PerformanceSystem.ICompetencyTypeSettingAppService competencyTypeSettingAppService, BLL.PMS._IAppServices.PerformanceSystem.ICompetencyTypeSettingDetailAppService competencyTypeSettingDetailAppService, BLL.PMS._IAppServices.PerformanceSystem.ICompetencySettingAttendanceAppService competencySettingAttendanceAppService, IConfiguration configuration, IIntegrationManagerForCore integrationManager)
                                         : base(configuration, integrationManager)
        {
            _appService = appService;
            _competencyTypeSettingAppService = competencyTypeSettingAppService;
            _competencyTypeSettingDetailAppService = competencyTypeSettingDetailAppService;
            _competencySettingAttendanceAppService = competencySettingAttendanceAppService;
        }

        #endregion

        #region CompetencySetting

        /// <summary>
        /// دریافت اطلاعات تنظیمات شایستگی
        /// </summary>
        [DALTATOPermissionAction(26123)]
        [Route("GetCompetencySettingSearch")]
        [HttpGet]
        public async Task<IActionResult> GetCompetencySettingSearch(int appraisalSettingCode)
        {
            try
            {
                // The current user is handed to the service along with the appraisal setting code.
                // The service call is synchronous, and only the error path awaits anything.
                var ret = _appService.GetAllSearch(appraisalSettingCode, ActionBy);
                return GetOk(ret);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

        /// <summary>
        /// دریافت اطلاعات تنظیمات شایستگی بر اساس کد
        /// </summary>
        [DALTATOPermissionAction(26123)]
        [HttpGet]
        [Route("GetCompetencySetting")]
        public async Task<IActionResult> GetCompetencySetting(int appraisalSettingDetailCode)
        {
            try
            {
                // The lookup key is the appraisal setting detail code, not a competency setting
                // code.
                var ret = _appService.GetById(appraisalSettingDetailCode);
                return GetOk(ret);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

        /// <summary>
        /// ذخیره اطلاعات تنظیمات شایستگی
        /// </summary>
        [DALTATOPermissionAction(26124)]
        [HttpPost]
        [Route("SaveCompetencySetting")]
        public async Task<IActionResult> SaveCompetencySetting([FromBody] List<Models.PMS.PerformanceSystem.CompetencySettingDto> valueList)
        {
            foreach (var item in valueList)
            {
                // A null, zero or negative code counts as a new row and gets creation fields; only
                // a positive code gets modification fields. For example, codes null, 0 and -2 are
                // all creations, while 15 is a modification.
                item.Audit = (item.CompetencySettingCode == null || item.CompetencySettingCode <= 0) ? CreateModifyDto.CreateFactory(ActionBy, ActionDate, FillOptions.CreationProperties) : CreateModifyDto.CreateFactory(ActionBy, ActionDate, FillOptions.ModificationProperties);
            }

            try
            {
                // Log context (client IP, user, menu, Windows user name and the auditing flag) is
                // set on the service before Save, so the call that follows runs with it. Each
                // request sets it anew.
                _appService.LogData = DAL.PMS.LogData.CreateLogData(IPAddress, ActionBy, MenuCode, WinUserName, IsAuditingDataEnabled);
            
                _appService.Save(valueList);
                // No saved data comes back, only HttpStatusCode.OK, so a client reads again
                // through GetCompetencySetting to see the stored rows.
                return GetOk(HttpStatusCode.OK);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

        /// <summary>
        /// ثبت نهایی تنظیمات شایستگی
        /// </summary>
        /// <param name="appraisalSettingDetailCode"></param>
        /// <returns></returns>
        [DALTATOPermissionAction(26124)]
        [HttpPost]
        [Route("SubmitSubCompetencySetting")]
        public async Task<IActionResult> SubmitSubCompetencySetting(int appraisalSettingDetailCode)
        {
            try
            {
                _appService.LogData = DAL.PMS.LogData.CreateLogData(IPAddress, ActionBy, MenuCode, WinUserName, IsAuditingDataEnabled);

                // Final submit needs no request body: it takes the appraisal setting detail code,
                // and the request time and user are passed directly rather than through an audit
                // DTO.
                _appService.SubmitSubCompetencySetting(appraisalSettingDetailCode, ActionDate, ActionBy);
                return GetOk(HttpStatusCode.OK);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }
        #endregion

        #region CompetencySettingType

        /// <summary>
        /// دریافت اطلاعات تنظیمات انواع شایستگی بر اساس کد
        /// </summary>
        /// <param name="competencySettingCode"></param>
        /// <returns></returns>
        [DALTATOPermissionAction(26123)]
        [HttpGet]
        [Route("GetCompetencyTypeSetting")]
        public async Task<IActionResult> GetCompetencyTypeSetting(int competencySettingCode)
        {
            try
            {
                // Keyed by the parent competency setting code rather than by a type code.
                var ret = _competencyTypeSettingAppService.GetById(competencySettingCode);
                return GetOk(ret);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

        /// <summary>
        /// ذخیره اطلاعات تنظیمات انواع شایستگی
        /// </summary>
        /// <param name="valueList"></param>
        /// <returns></returns>
        [DALTATOPermissionAction(26124)]
        [HttpPost]
        [Route("SaveCompetencyTypeSetting")]
        public async Task<IActionResult> SaveCompetencyTypeSetting([FromBody] List<Models.PMS.PerformanceSystem.CompetencyTypeSettingDto> valueList)
        {
            // Unlike SaveCompetencySetting, the items are split into null or zero codes versus
            // positive codes. Code 0 gets creation fields and code 9 gets modification fields, but
            // a negative code such as -1 matches neither filter and keeps whatever Audit it was
            // bound with from the request body.
            foreach (var item in valueList.Where(p => p.CompetencyTypeSettingCode == null || p.CompetencyTypeSettingCode == 0).ToList())
            {
                item.Audit = CreateModifyDto.CreateFactory(ActionBy, ActionDate, FillOptions.CreationProperties);
            }

            foreach (var item in valueList.Where(p => p.CompetencyTypeSettingCode != null && p.CompetencyTypeSettingCode > 0).ToList())
            {

                item.Audit = CreateModifyDto.CreateFactory(ActionBy, ActionDate, FillOptions.ModificationProperties);
            }

            try
            {
                // Follows the same order as the other saves, log context first and then Save, but
                // here it is set on the type-setting service, which performs this save.
                _competencyTypeSettingAppService.LogData = DAL.PMS.LogData.CreateLogData(IPAddress, ActionBy, MenuCode, WinUserName, IsAuditingDataEnabled);

                _competencyTypeSettingAppService.Save(valueList);
                return GetOk(HttpStatusCode.OK);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }
        #endregion

        #region CompetencyTypeSettingDetail

        /// <summary>
        /// دریافت اطلاعات شرح نوع شایستگی بر اساس کد
        /// </summary>
        /// <param name="competencyTypeSettingCode"></param>
        /// <returns></returns>
        [DALTATOPermissionAction(26123)]
        [HttpGet]
        [Route("GetCompetencyTypeSettingDetail")]
        public async Task<IActionResult> GetCompetencyTypeSettingDetail(int competencyTypeSettingCode)
        {
            try
            {
                // Details are fetched by the competency type setting code, one level below
                // GetCompetencyTypeSetting.
                var ret =  _competencyTypeSettingDetailAppService.GetById(competencyTypeSettingCode);
                return GetOk(ret);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

        /// <summary>
        /// ذخیره اطلاعات شرح نوع شایستگی
        /// </summary>
        /// <param name="valueList"></param>
        /// <returns></returns>
        [DALTATOPermissionAction(26124)]
        [HttpPost]
        [Route("SaveCompetencyTypeSettingDetail")]
        public async Task<IActionResult> SaveCompetencyTypeSettingDetail([FromBody] List<Models.PMS.PerformanceSystem.CompetencyTypeSettingDetailDto> valueList)
        {
            // Uses the same null or zero versus positive split as the type save, so negative codes
            // again receive no audit here.
            foreach (var item in valueList.Where(p => p.CompetencyTypeSettingDetailCode == null || p.CompetencyTypeSettingDetailCode == 0).ToList())
            {
                item.Audit = CreateModifyDto.CreateFactory(ActionBy, ActionDate, FillOptions.CreationProperties);
            }

            foreach (var item in valueList.Where(p => p.CompetencyTypeSettingDetailCode != null && p.CompetencyTypeSettingDetailCode > 0).ToList())
            {
                item.Audit = CreateModifyDto.CreateFactory(ActionBy, ActionDate, FillOptions.ModificationProperties);
            }

            try
            {
                _competencyTypeSettingDetailAppService.LogData = DAL.PMS.LogData.CreateLogData(IPAddress, ActionBy, MenuCode, WinUserName, IsAuditingDataEnabled);

                _competencyTypeSettingDetailAppService.Save(valueList);
                return GetOk(HttpStatusCode.OK);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

        /// <summary>
        /// Saves manager evaluation rows through the detail service's dedicated method rather than
        /// Save. It uses the same detail code to tell new rows from existing ones.
        /// </summary>
        [DALTATOPermissionAction(26124)]
        [HttpPost]
        [Route("SaveCompetencyManagerEvaluationSettingDetail")]
        public async Task<IActionResult> SaveCompetencyManagerEvaluationSettingDetail([FromBody] List<Models.PMS.PerformanceSystem.CompetencyTypeSettingManagerDetailDto> valueList)
        {
            // New rows (null or zero code) get Create audit; existing rows get both stamps, as the
            // service stores every item's rows anew from its creation stamp.
            foreach (var item in valueList.Where(p => p.CompetencyTypeSettingDetailCode == null || p.CompetencyTypeSettingDetailCode == 0).ToList())
            {
                item.Audit = CreateModifyDto.CreateFactory(ActionBy, ActionDate, FillOptions.CreationProperties);
            }

            // Negative codes fall into neither loop here as well.
            foreach (var item in valueList.Where(p => p.CompetencyTypeSettingDetailCode != null && p.CompetencyTypeSettingDetailCode > 0).ToList())
            {
                item.Audit = CreateModifyDto.CreateFactory(ActionBy, ActionDate, FillOptions.AllProperties);
            }

            try
            {
                _competencyTypeSettingDetailAppService.LogData = DAL.PMS.LogData.CreateLogData(IPAddress, ActionBy, MenuCode, WinUserName, IsAuditingDataEnabled);

                // LogData is set on the same detail service used by
                // SaveCompetencyTypeSettingDetail, so each of the two saves attaches its own
                // context just before its call.
                _competencyTypeSettingDetailAppService.SaveCompetencyManagerEvaluationSettingDetail(valueList);
                return GetOk(HttpStatusCode.OK);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

        #endregion

        #region CompetencySettingAttendance

        /// <summary>
        /// دریافت اطلاعات تنظیمات حضور و غیاب بر اساس کد
        /// </summary>
        /// <param name="competencySettingCode"></param>
        /// <returns></returns>
        [DALTATOPermissionAction(26123)]
        [HttpGet]
        [Route("GetCompetencySettingAttendance")]
        public async Task<IActionResult> GetCompetencySettingAttendance(int competencySettingCode)
        {
            try
            {
                // Attendance settings are keyed by the competency setting code, like the type
                // settings.
                var ret =  _competencySettingAttendanceAppService.GetById(competencySettingCode);
                return GetOk(ret);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

        /// <summary>
        /// ذخیره اطلاعات تنظیمات حضور و غیاب
        /// </summary>
        /// <param name="valueList"></param>
        /// <returns></returns>
        [DALTATOPermissionAction(26124)]
        [HttpPost]
        [Route("SaveCompetencySettingAttendance")]
        public async Task<IActionResult> SaveCompetencySettingAttendance([FromBody] List<Models.PMS.PerformanceSystem.CompetencySettingAttendanceDto> valueList)
        {
            // Attendance rows follow the same split: null or 0 is a creation, a positive code is a
            // modification, and a negative code gets neither.
            foreach (var item in valueList.Where(p => p.CompetencySettingAttendanceCode == null || p.CompetencySettingAttendanceCode == 0).ToList())
            {
                item.Audit = CreateModifyDto.CreateFactory(ActionBy, ActionDate, FillOptions.CreationProperties);
            }

            foreach (var item in valueList.Where(p => p.CompetencySettingAttendanceCode != null && p.CompetencySettingAttendanceCode > 0).ToList())
            {
                item.Audit = CreateModifyDto.CreateFactory(ActionBy, ActionDate, FillOptions.ModificationProperties);
            }

            try
            {
                _competencySettingAttendanceAppService.LogData = DAL.PMS.LogData.CreateLogData(IPAddress, ActionBy, MenuCode, WinUserName, IsAuditingDataEnabled);

                _competencySettingAttendanceAppService.Save(valueList);
                return GetOk(HttpStatusCode.OK);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }
        #endregion

        #region Lookup
        /// <summary>
        /// قوانین غیبت
        /// </summary>
        /// <returns></returns>
        [Route("GetAttendanceRulesTypes")]
        [HttpGet]
        public async Task<IActionResult> GetAttendanceRulesTypes()
        {
            try
            {
                // This lookup takes no input and has no permission attribute; the main setting
                // service serves it.
                var result = _appService.GetAttendanceRulesTypes();
                return GetOk(result);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

        /// <summary>
        /// نوع کاربر تنظیمات
        /// </summary>
        /// <returns></returns>
        [Route("GetCompetencySettingUserType")]
        [HttpGet]
        public async Task<IActionResult> GetCompetencySettingUserType()
        {
            try
            {
                // Same shape as GetAttendanceRulesTypes, returning the setting user types from the
                // main service.
                var result = _appService.GetCompetencySettingUserType();
                return GetOk(result);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }
        #endregion
    }
}
