/*
 * Gathers shared lookups for the performance system into one contract. These cover report lists,
 * security users and managers filtered by department, email templates, notifications, evaluation
 * types, degrees and HR statuses. Methods that return names take a Languages value. The
 * answer-type sources come back as IQueryable, so callers compose their filters before execution.
 */
using DAL.PMS.Entities;
using DAL.PMS.Entities.PerformanceSystem;
using DAL.PMS.Model;
using SharedKernel.Global;
using SharedKernel.Global.Entities;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DAL.PMS.IRepositories.PerformanceSystem
{
    /// <summary>
    /// Interface for Repository class of PerformanceSysCommon Pattern
    /// </summary>
    public interface IPerformanceSysCommonRepo : IDisposable
    {
        List<ReportModel> GetReports();
        ReportModel GetReportById(int reportCode);
        /// <summary>
        /// This overload of GetReports restricts the result to the given report codes.
        /// </summary>
        List<ReportModel> GetReports(List<int> reportCodeList);
        List<SecurityUserCustomModel> GetSecurityUserList(Languages LanguageId);
        List<SecurityUserCustomModel> GetSecurityUserByDepartmentCode(Languages LanguageId, string departmentCode);
        List<SecurityUserCustomModel> GetMangersByDepartmentCode(Languages LanguageId, string departmentCode);
        EmailTemplateModel GetEmailTemplate(int templateTypeCode);
        void AddNotification(Notification entity);
        List<EmployeeFilterModel> GetEmployeeNameAndPositionInfo(List<int> employeeCodeList, Languages LanguageId);
        List<AppEvaluationType> GetEvaluationTypes();
        List<LookupModel> GetDegrees();
        List<SecurityUserInfoModel> GetSecurityUserInfo(List<int> securityUserCodeList, Languages LanguageId);
        /// <summary>
        /// Each answer source is deferred: nothing is executed until the caller enumerates it.
        /// </summary>
        IQueryable<ClosedAnswer> GetClosedAnswer();
        IQueryable<NumRangeAnswer> GetNumRangeAnswers();
        IQueryable<DateRangeAnswer> GetDateRangeAnswers();
        IQueryable<MultiChoiceAnswer> GetMultiChoiceAnswer();
        IQueryable<RankingAnswer> GetRankingAnswer();
        /// <summary>
        /// hRActive defaults to 1 when the caller omits it.
        /// </summary>
        List<HRStatus> GetHRStatus(int hRActive=1);
    }
}
