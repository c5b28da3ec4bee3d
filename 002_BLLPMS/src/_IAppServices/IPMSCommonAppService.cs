/*
 * Declares lookup and user queries for the PMS screens. Every member returns a list except
 * GetSecurityUserById, and most take no arguments. Unlike the other service interfaces here, it
 * does not extend ILogData, so implementers need no LogData property. The security-user queries
 * are narrowed by a filter string, a user code or a department code.
 */
using Models.PMS;
using Models.PMS.PerformanceSystem;
using SharedKernel.Global.Dto;
using System.Collections.Generic;
using DAL.PMS.Model;

namespace BLL.PMS._IAppServices
{
    public interface IPMSCommonAppService
    {
        List<LookupDto> GetSection(List<string> userSections);
        List<LookupDto> GetUserType();
        List<LookupDto> GetIndicatorType();
        List<ReportModel> GetReportsList();
        List<LookupDto> GetSubjectToEvaluateList();
        List<LookupDto> GetAppraisalSettingEvaluationYear();
        List<DepartmentDto> GetDepartmentLst();
        List<PositionDto> GetPositionsList();
        List<SecurityUserCustomDto> GetSecurityUserList();
        List<SecurityUserCustomDto> GetFilterSecurityUsers(string filter);
        SecurityUserCustomDto GetSecurityUserById(int securityUserCode);
        List<SecurityUserCustomForAppGoalSettingMangerDto> GetSecurityUserByDepartmentCode(string departmentCode);
        /// <summary>
        /// Returns the same DTO shape as GetSecurityUserByDepartmentCode but takes an extra int for
        /// the current user.
        /// </summary>
        List<SecurityUserCustomForAppGoalSettingMangerDto> GetUserWithoutCurrentByDepartmentCode(string departmentCode, int currentUserId);
        List<SecurityUserCustomForAppGoalSettingMangerDto> GetMangersByDepartmentCode(string departmentCode);
        List<AppEvaluationTypeDto> GetEvaluationTypes();
        List<LookupDto> GetDegrees();
        List<LookupDto> GetManagerEvaluatorTypesList();
        List<LookupDto> GetCourseList();
        List<LookupDto> GetTrackUserType();
        List<LookupDto> GetElementTypeList();
        List<LookupDto> GetEvaluationTypeList();
        List<LookupDto> GetEmployeeEvaluationStatus();
    }
}
