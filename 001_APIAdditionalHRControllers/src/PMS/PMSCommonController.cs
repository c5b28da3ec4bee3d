/*
 * Serves lookup data for the performance screens from IPMSCommonAppService. Each action makes one
 * synchronous service call and passes its result to GetOk, awaiting GetProblem only on failure.
 * Most actions take no input. The rest pass a posted UserSectionList, a filter string, a security
 * user code or a department code, and one also passes the caller's ActionBy. Nothing here writes,
 * so LogData is never set.
 */
using BLL.PMS._IAppServices;
using DAL.PMS.Model;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Configuration;
using Models.PMS;
using Models.PMS.PerformanceSystem;
using SharedKernel.Global.Dto;
using DALTATO.ApiCoreBase;
using DALTATO.ExtensionMethods.Paging;
using DALTATO.Integration;
using System;
using System.Threading.Tasks;

namespace API.AdditionalHR.Controllers.PMS
{
    /// <summary>
    /// Read-only lookups shared across the performance screens. No action here carries
    /// DALTATOAuthorizationAction, and each one wraps a single app service call so any exception
    /// becomes the base controller's problem response.
    /// </summary>
    public class PMSCommonController : DALTATOControllerBaseController
    {
        /// <summary>
        /// This service is the only dependency; every action reads from it and none assigns
        /// LogData.
        /// </summary>
        private readonly IPMSCommonAppService _appService;

        /// <summary>
        /// configuration and integrationManager only reach the base constructor.
        /// </summary>
        public PMSCommonController(IPMSCommonAppService appService, IConfiguration configuration, IIntegrationManagerForCore integrationManager) : base(configuration, integrationManager)
        {
            _appService = appService;
        }

        /// <summary>
        /// This is a POST because the input is a UserSectionList object rather than a simple query
        /// value.
        /// </summary>
        [HttpPost("GetSections")]
        public async Task<IActionResult> GetSections(UserSectionList userSections)
        {
            try
            {
                // Only the UserSections member goes to the service method GetSection. If
                // userSections binds as null, reading the member throws inside the try and the
                // request ends in GetProblem.
                var result = _appService.GetSection(userSections.UserSections);                

                return GetOk(result);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

        [HttpGet("GetUserType")]
        public async Task<IActionResult> GetUserType()
        {
            try
            {
                // This action sends no request values to the service. The parameterless lookups
                // that follow up to GetSecurityUserList have the same call-then-GetOk shape.
                var result = _appService.GetUserType();

                return GetOk(result);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

        [HttpGet("GetIndicatorType")]
        public async Task<IActionResult> GetIndicatorType()
        {
            try
            {
                var result = _appService.GetIndicatorType();

                return GetOk(result);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

        [HttpGet("GetTrackUserType")]
        public async Task<IActionResult> GetTrackUserType()
        {
            try
            {
                var result = _appService.GetTrackUserType();

                return GetOk(result);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }
        [HttpGet("GetReportsList")]
        public async Task<IActionResult> GetReportsList()
        {
            try
            {
                // The report list comes from the service as is; nothing here filters or pages it.
                var result = _appService.GetReportsList();
                return GetOk(result);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }
        [HttpGet("GetAppraisalSettingEvaluationYear")]
        public async Task<IActionResult> GetAppraisalSettingEvaluationYear()
        {
            try
            {
                // This is a parameterless GET, so the evaluation year data is whatever the service
                // method returns, with no year supplied by the caller.
                var result = _appService.GetAppraisalSettingEvaluationYear();
                return GetOk(result);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

        [HttpGet("GetSubjectToEvaluateList")]
        public async Task<IActionResult> GetSubjectToEvaluateList()
        {
            try
            {
                var result = _appService.GetSubjectToEvaluateList();
                return GetOk(result);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

        [HttpGet("GetDepartmentsList")]
        public async Task<IActionResult> GetDepartmentsList()
        {
            try
            {
                // The route says GetDepartmentsList, but the service method is GetDepartmentLst.
                // Renaming either one must keep the route text that clients call.
                var result = _appService.GetDepartmentLst();
                return GetOk(result);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

        [HttpGet("GetPositionsList")]
        public async Task<IActionResult> GetPositionsList()
        {
            try
            {
                var result = _appService.GetPositionsList();
                return GetOk(result);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

        [HttpGet("GetSecurityUserList")]
        public async Task<IActionResult> GetSecurityUserList()
        {
            try
            {
                var result = _appService.GetSecurityUserList();
                return GetOk(result);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

        [HttpGet("GetFilterSecurityUsers")]
        public async Task<IActionResult> GetFilterSecurityUsers(string filter)
        {
            try
            {
                // The filter arrives as a query value and is passed through as received, with no
                // trimming or checks here.
                var result = _appService.GetFilterSecurityUsers(filter);
                return GetOk(result);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

        [HttpGet("GetSecurityUserById")]
        public async Task<IActionResult> GetSecurityUserById(int securityUserCode)
        {
            try
            {
                // securityUserCode is an int query value handed to the service as is.
                var result = _appService.GetSecurityUserById(securityUserCode);
                return GetOk(result);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

        [HttpGet("GetSecurityUserByDepartmentCode")]
        public async Task<IActionResult> GetSecurityUserByDepartmentCode(string departmentCode)
        {
            try
            {
                // Unlike the int user code above, departmentCode is a string, and it is passed to
                // the service unchanged.
                var result = _appService.GetSecurityUserByDepartmentCode(departmentCode);
                return GetOk(result);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

        [HttpGet("GetMangersByDepartmentCode")]
        public async Task<IActionResult> GetMangersByDepartmentCode(string departmentCode)
        {
            try
            {
                // Takes the same string departmentCode as the lookup above but calls a separate
                // service method, GetMangersByDepartmentCode.
                var result = _appService.GetMangersByDepartmentCode(departmentCode);
                return GetOk(result);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }
        [HttpGet("GetUserWithoutCurrentByDepartmentCode")]
        public async Task<IActionResult> GetUserWithoutCurrentByDepartmentCode(string departmentCode)
        {
            try
            {
                // Unlike the other department lookups, this also passes the caller's ActionBy from
                // the base controller, so the service receives who is asking as well as the
                // department.
                var result = _appService.GetUserWithoutCurrentByDepartmentCode(departmentCode, ActionBy);
                return GetOk(result);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

        [HttpGet("GetEvaluationTypes")]
        public async Task<IActionResult> GetEvaluationTypes()
        {
            try
            {
                // This maps to GetEvaluationTypes; the GetEvaluationTypeList route further down
                // calls a separate service method.
                var result = _appService.GetEvaluationTypes();
                return GetOk(result);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

        [HttpGet("GetDegrees")]
        public async Task<IActionResult> GetDegrees()
        {
            try
            {
                // This is a parameterless lookup; an exception from GetDegrees goes to GetProblem
                // like every other action.
                var result = _appService.GetDegrees();
                return GetOk(result);
            }
            catch (Exception ex)
            {

                return await GetProblem(ex);
            }
        }

        [HttpGet("GetManagerEvaluatorTypesList")]
        public async Task<IActionResult> GetManagerEvaluatorTypesList()
        {
            try
            {
                // This action sends no input to the service; it returns the manager evaluator type
                // list from GetManagerEvaluatorTypesList.
                var result = _appService.GetManagerEvaluatorTypesList();
                return GetOk(result);
            }
            catch (Exception ex)
            {

                return await GetProblem(ex);
            }
        }

        [HttpGet("GetCourseList")]
        public async Task<IActionResult> GetCourseList()
        {
            try
            {
                // The course list is returned as the service builds it, with no paging or filter
                // arguments.
                var result = _appService.GetCourseList();
                return GetOk(result);
            }
            catch (Exception ex)
            {

                return await GetProblem(ex);
            }
        }


        [HttpGet("GetElementTypeList")]
        public async Task<IActionResult> GetElementTypeList()
        {
            try
            {
                // The element type list takes no parameters and is returned through GetOk
                // unchanged.
                var result = _appService.GetElementTypeList();
                return GetOk(result);
            }
            catch (Exception ex)
            {

                return await GetProblem(ex);
            }
        }

        [HttpGet("GetEvaluationTypeList")]
        public async Task<IActionResult> GetEvaluationTypeList()
        {
            try
            {
                // This is a different service method and route from GetEvaluationTypes above, even
                // though both names refer to evaluation types.
                var result = _appService.GetEvaluationTypeList();
                return GetOk(result);
            }
            catch (Exception ex)
            {

                return await GetProblem(ex);
            }
        }

        [HttpGet("GetEmployeeEvaluationStatus")]
        public async Task<IActionResult> GetEmployeeEvaluationStatus()
        {
            try
            {
                // GetEmployeeEvaluationStatus is the last parameterless lookup, handled with the
                // same try, GetOk and GetProblem shape as the rest.
                var result = _appService.GetEmployeeEvaluationStatus();
                return GetOk(result);
            }
            catch (Exception ex)
            {

                return await GetProblem(ex);
            }
        }

    }
}
