/*
 * Serves lookup reads for the performance system: reports, active users and managers of a
 * department, email templates, employee and user details, rating labels, answer sets and HR
 * statuses. Most reads run raw SQL through DapperDataLayer, some against
 * ConnectionManager.BranchConnectionString and others against the injected PMSContext's connection
 * string. Evaluation types and answer sets go through EF Core instead. Language-dependent columns
 * are chosen inside the SQL by a @LanguageId parameter, where 1 selects Arabic_Name and any other
 * value selects Name. The only write, AddNotification, stages a row that is stored when the
 * context saves.
 */
using DAL.PMS.ApplicationContext;
using DAL.PMS.IRepositories.PerformanceSystem;
using DAL.PMS.Model;
using Microsoft.EntityFrameworkCore;
using SharedKernel.Global;
using SharedKernel.PMS;
using DALTATO.ArchitectureBase.IRepositories;
using DALTATO.Dapper;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace DAL.PMS.Repositories.PerformanceSystem
{
    public class PerformanceSysCommonRepo : IPerformanceSysCommonRepo
    {
        private PMSContext _context;
        public PerformanceSysCommonRepo(PMSContext context)
        {
            _context = context;
        }
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        /// <summary>
        /// Uses the same pattern as the other repositories: the first call with true disposes the
        /// context and clears the field, and later calls return early.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposing)
            {
                return;
            }
            if (_context == null)
            {
                return;
            }
            _context.Dispose();
            _context = null;
        }
        /// <summary>
        /// Lists the reports linked to AppModuleCode 8 through ReportsAppModules.
        /// </summary>
        public List<ReportModel> GetReports()
        {
            string str = @"select * from Reports where ReportCode in( select ReportCode from ReportsAppModules where  AppModuleCode=8) ";
            return DapperDataLayer
                .Query<ReportModel>(ConnectionManager.BranchConnectionString, str.ToString())
                .ToList();
        }
        /// <summary>
        /// Returns null when no report has the code.
        /// </summary>
        public ReportModel GetReportById(int reportCode)
        {
            string str = $"select * from Reports where [ReportCode]={reportCode} ";
            return DapperDataLayer
                .Query<ReportModel>(ConnectionManager.BranchConnectionString,
                                    str.ToString())
                .FirstOrDefault();
        }
        /// <summary>
        /// Joins the codes into a comma list for the IN clause, so [3,7] becomes IN(3,7). An empty
        /// list would produce IN(), which SQL Server rejects, so it returns an empty result without
        /// running a query.
        /// </summary>
        public List<ReportModel> GetReports(List<int> reportCodeList)
        {
            string reportCodeStr = string.Join(",", reportCodeList);
            if (reportCodeStr == "")
                return new List<ReportModel>();
            string str = @"select * from Reports where [ReportCode]In(" + reportCodeStr + ") ";
            return DapperDataLayer
                .Query<ReportModel>(ConnectionManager.BranchConnectionString, str.ToString())
                .ToList();
        }
        /// <summary>
        /// Returns every active security user, with a display name chosen by language.
        /// </summary>
        public List<SecurityUserCustomModel> GetSecurityUserList(Languages LanguageId)
        {
            StringBuilder strQuery = new StringBuilder();
            strQuery.AppendLine(" select securityUser.SecurityUserCode, ");
            strQuery.AppendLine(" CASE WHEN @LanguageId = 1 THEN securityUser.Arabic_Name ELSE securityUser.Name END AS UserName ");
            strQuery.AppendLine(" FROM SecurityUser securityUser ");
            strQuery.AppendLine(" where  IsActive=1");
            var parameters = new Dictionary<string, object>()
            {
                { "LanguageId", (int)LanguageId},
            };
            return DapperDataLayer.Query<SecurityUserCustomModel>(ConnectionManager.BranchConnectionString, strQuery.ToString(), parameters).ToList();
        }

        /// <summary>
        /// Because both joins are inner, the result holds only active users whose active employee
        /// sits in the department and has a matching Positions row. UserName puts the employee code
        /// first, so code 1005 gives '1005 _ ' followed by the name.
        /// </summary>
        public List<SecurityUserCustomModel> GetSecurityUserByDepartmentCode(Languages LanguageId, string departmentCode)
        {
            StringBuilder strQuery = new StringBuilder();
            strQuery.AppendLine(" select securityUser.SecurityUserCode, ");
            strQuery.AppendLine(" CASE WHEN @LanguageId = 1 THEN CONCAT(securityUser.EmployeeCode, ' _ ', securityUser.Arabic_Name) ELSE CONCAT(securityUser.EmployeeCode, ' _ ', securityUser.Name) END AS UserName, ");
            strQuery.AppendLine("  CASE WHEN  @LanguageId = 1 THEN p.Arabic_Name ELSE p.Name END AS PositionName,  ");
            strQuery.AppendLine("  e.DepartmentCode,e.PositionCode ");
            strQuery.AppendLine(" FROM SecurityUser securityUser ");
            strQuery.AppendLine(" Inner JOIN Employees e ON e.EmployeeCode = securityUser.EmployeeCode ");
            strQuery.AppendLine("  Inner JOIN Positions p ON e.PositionCode = p.PositionCode ");
            strQuery.AppendLine(" where e.DepartmentCode =@departmentCode");
            strQuery.AppendLine(" and  securityUser.IsActive=1");
            strQuery.AppendLine(" and e.Active=1");
            var parameters = new Dictionary<string, object>()
            {
                { "LanguageId", (int)LanguageId},
                { "departmentCode", departmentCode},
            };
            return DapperDataLayer.Query<SecurityUserCustomModel>(ConnectionManager.BranchConnectionString, strQuery.ToString(), parameters).ToList();
        }
        /// <summary>
        /// Gathers managers at three levels for the department: the manager of its division, the
        /// manager of the department itself, and managers of sections inside it. Each branch needs
        /// an active user and a matching position. UNION and DISTINCT collapse only rows that are
        /// identical. The first branch reports the manager's own DepartmentCode, while the others
        /// report the target department, so one person can appear twice.
        /// </summary>
        public List<SecurityUserCustomModel> GetMangersByDepartmentCode(Languages LanguageId, string departmentCode)
        {
            StringBuilder strQuery = new StringBuilder();
            strQuery.AppendLine("select DISTINCT * from (  ");
            strQuery.AppendLine(" (select  DISTINCT SecurityUser.SecurityUserCode as SecurityUserCode ,  ");
            strQuery.AppendLine("CASE WHEN @LanguageId = 1 THEN SecurityUser.Arabic_Name ELSE SecurityUser.Name END AS UserName,  ");
            strQuery.AppendLine("CASE WHEN  @LanguageId =1 THEN PositionDep.Arabic_Name ELSE PositionDep.Name END AS PositionName, ");
            strQuery.AppendLine(" emp.DepartmentCode,PositionDep.PositionCode ");
            strQuery.AppendLine("FROM SecurityUser SecurityUser ");
            strQuery.AppendLine(" inner JOIN  Employees emp ON emp.EmployeeCode = SecurityUser.EmployeeCode  ");
            strQuery.AppendLine(" inner JOIN  Divisions division ON division.ManagerCode = emp.EmployeeCode  ");
            strQuery.AppendLine(" inner JOIN  Departments dep ON dep.DivisionCode = division.DivisionCode");
            strQuery.AppendLine(" inner JOIN Positions PositionDep ON PositionDep.PositionCode = emp.PositionCode");
            strQuery.AppendLine(" where dep.DepartmentCode= @departmentCode and SecurityUser.IsActive=1)");
            strQuery.AppendLine(" union  ");
            strQuery.AppendLine("(select  DISTINCT  ");
            strQuery.AppendLine("  SecurityUser.SecurityUserCode as SecurityUserCode ,  ");
            strQuery.AppendLine(" CASE WHEN   @LanguageId =1 THEN SecurityUser.Arabic_Name ELSE SecurityUser.Name END AS UserName, ");
            strQuery.AppendLine(" CASE WHEN   @LanguageId =1 THEN PositionDep.Arabic_Name ELSE PositionDep.Name END AS PositionName,  ");
            strQuery.AppendLine(" dep.DepartmentCode,PositionDep.PositionCode ");
            strQuery.AppendLine(" FROM SecurityUser SecurityUser ");
            strQuery.AppendLine(" inner JOIN  Employees emp ON emp.EmployeeCode = SecurityUser.EmployeeCode ");
            strQuery.AppendLine(" inner JOIN  Departments dep ON dep.ManagerCode = emp.EmployeeCode ");
            strQuery.AppendLine(" inner JOIN  Divisions division ON division.DivisionCode = dep.DivisionCode ");
            strQuery.AppendLine(" inner JOIN Positions PositionDep ON PositionDep.PositionCode = emp.PositionCode ");
            strQuery.AppendLine("  where dep.DepartmentCode= @departmentCode and SecurityUser.IsActive=1)");
            strQuery.AppendLine("union ");
            strQuery.AppendLine("  (select  DISTINCT  SecurityUser.SecurityUserCode as SecurityUserCode,  ");
            strQuery.AppendLine("  CASE WHEN   @LanguageId =1 THEN SecurityUser.Arabic_Name ELSE SecurityUser.Name END AS UserName, ");
            strQuery.AppendLine("  CASE WHEN   @LanguageId =1 THEN PositionDep.Arabic_Name ELSE PositionDep.Name END AS PositionName,");
            strQuery.AppendLine("  section.DepartmentCode,PositionDep.PositionCode  ");
            strQuery.AppendLine(" FROM SecurityUser SecurityUser ");
            strQuery.AppendLine(" inner JOIN  Employees emp ON emp.EmployeeCode = SecurityUser.EmployeeCode ");
            strQuery.AppendLine(" inner JOIN  Sections section ON section.ManagerCode = emp.EmployeeCode ");
            strQuery.AppendLine(" inner JOIN Positions PositionDep ON PositionDep.PositionCode = emp.PositionCode");
            strQuery.AppendLine(" where section.DepartmentCode=@departmentCode and SecurityUser.IsActive=1)");
            strQuery.AppendLine("  ) as res ");
            strQuery.AppendLine("  ");
            var parameters = new Dictionary<string, object>()
            {
                { "LanguageId", (int)LanguageId},
                { "departmentCode", departmentCode},
            };
            return DapperDataLayer.Query<SecurityUserCustomModel>(ConnectionManager.BranchConnectionString, strQuery.ToString(), parameters).ToList();
        }
        /// <summary>
        /// Returns the first template of the given type, or null when none exists.
        /// </summary>
        public EmailTemplateModel GetEmailTemplate(int templateTypeCode)
        {
            string strQuery = $"select Subject,Body,SubjectAppendCode,EmailTemplateTypeCode from EmailTemplate " +
                $" where EmailTemplateTypeCode='{templateTypeCode}'";
            return DapperDataLayer.Query<EmailTemplateModel>(ConnectionManager.BranchConnectionString, strQuery)
            .FirstOrDefault();
        }

        /// <summary>
        /// Only stages the notification in the context; it is written when the context saves.
        /// </summary>
        public void AddNotification(Entities.Notification entity)
        {
            _context.Notifications.Add(entity);
        }

        /// <summary>
        /// Reads name, sex, position and department for the given employee codes over the
        /// PMSContext connection. An empty list returns at once, because IN() is not valid SQL. The
        /// LEFT join keeps employees without a position, leaving PositionName null. The inner join
        /// to Departments drops any employee whose department has no matching row.
        /// </summary>
        public List<EmployeeFilterModel> GetEmployeeNameAndPositionInfo(List<int> employeeCodeList, SharedKernel.Global.Languages LanguageId)
        {
            string EmpCodeList = string.Join(",", employeeCodeList);
            if (EmpCodeList == "")
                return new List<EmployeeFilterModel>();
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.AppendLine("SELECT  CASE WHEN @LanguageId = 1 THEN e.Arabic_Name ELSE e.Name END AS EmployeeName,");
            stringBuilder.AppendLine(" e.EmployeeCode as EmployeeCode, e.Sex, ");
            stringBuilder.AppendLine(" CASE WHEN @LanguageId = 1 THEN  p.Arabic_Name ELSE  p.Name END AS PositionName,");
            stringBuilder.AppendLine(" CASE WHEN  @LanguageId = 1 THEN dep.Arabic_Name ELSE dep.Name END AS DepartmentName ,");
            stringBuilder.AppendLine(" e.PositionCode as PositionCode");
            stringBuilder.AppendLine("  FROM Employees e");
            stringBuilder.AppendLine("  LEFT JOIN Positions p ON e.PositionCode = p.PositionCode");
            stringBuilder.AppendLine(" inner JOIN  Departments dep ON dep.DepartmentCode = e.DepartmentCode ");
            stringBuilder.AppendLine($" WHERE e.EmployeeCode in({EmpCodeList})");
            var parameters = new Dictionary<string, object>()
            {
                { "LanguageId", (int)LanguageId},
            };
            return DapperDataLayer.Query<EmployeeFilterModel>(_context.Database.GetConnectionString(), stringBuilder.ToString(), parameters).ToList();
        }


        /// <summary>
        /// Tracked EF Core query returning only the evaluation types flagged IsActive.
        /// </summary>
        public List<Entities.PerformanceSystem.AppEvaluationType> GetEvaluationTypes()
        {
            return _context.AppEvaluationTypes.Where(p => p.IsActive).ToList();
        }
        /// <summary>
        /// Maps the five AppEvaluationRating label keys to codes 1 to 5 and returns both language
        /// names. For example, 'AppEvaluationRating3' gives LookupCode 3. The WHERE limits rows to
        /// those keys, so the ELSE NULL branch is never reached.
        /// </summary>
        public List<LookupModel> GetDegrees()
        {
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.AppendLine("SELECT Arabic_Name As LookupNameAr, name As LookupName ,");
            stringBuilder.AppendLine(" CASE ");
            stringBuilder.AppendLine(" WHEN LabelKey = 'AppEvaluationRating1' THEN 1 ");
            stringBuilder.AppendLine(" WHEN LabelKey = 'AppEvaluationRating2' THEN 2 ");
            stringBuilder.AppendLine(" WHEN LabelKey = 'AppEvaluationRating3' THEN 3 ");
            stringBuilder.AppendLine(" WHEN LabelKey = 'AppEvaluationRating4' THEN 4 ");
            stringBuilder.AppendLine(" WHEN LabelKey = 'AppEvaluationRating5' THEN 5 ");
            stringBuilder.AppendLine(" ELSE NULL ");
            stringBuilder.AppendLine(" END AS LookupCode ");
            stringBuilder.AppendLine(" FROM [dbo].[LabelsName] ");
            stringBuilder.AppendLine(" WHERE LabelKey IN ('AppEvaluationRating1', 'AppEvaluationRating2', 'AppEvaluationRating3', 'AppEvaluationRating4', 'AppEvaluationRating5') ");
            return DapperDataLayer.Query<LookupModel>(_context.Database.GetConnectionString(), stringBuilder.ToString()).ToList();
        }

        /// <summary>
        /// Uses the same IN-list pattern and empty-list shortcut as the employee lookup. Employees
        /// is left-joined, but the following inner joins on emp.DepartmentCode and emp.PositionCode
        /// still need a matching employee, department and position. Users without all three are
        /// therefore absent from the result.
        /// </summary>
        public List<SecurityUserInfoModel> GetSecurityUserInfo(List<int> securityUserCodeList, SharedKernel.Global.Languages LanguageId)
        {
            string securityUserCodeListStr = string.Join(",", securityUserCodeList);
            if (securityUserCodeListStr == "")
                return new List<SecurityUserInfoModel>();
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.AppendLine(" Select SecurityUser.SecurityUserCode as SecurityUserCode , ");
            stringBuilder.AppendLine(" CASE WHEN  @LanguageId = 1 THEN SecurityUser.Arabic_Name ELSE SecurityUser.Name END AS UserName,   ");
            stringBuilder.AppendLine(" CASE WHEN  @LanguageId = 1 THEN position.Arabic_Name ELSE position.Name END AS PositionName, ");
            stringBuilder.AppendLine(" CASE WHEN  @LanguageId = 1 THEN dep.Arabic_Name ELSE dep.Name END AS DepartmentName");
            stringBuilder.AppendLine(" FROM SecurityUser SecurityUser ");
            stringBuilder.AppendLine(" left JOIN  Employees emp ON emp.EmployeeCode = SecurityUser.EmployeeCode  ");
            stringBuilder.AppendLine(" inner JOIN  Departments dep ON dep.DepartmentCode = emp.DepartmentCode ");
            stringBuilder.AppendLine(" inner JOIN Positions position ON position.PositionCode = emp.PositionCode ");
            stringBuilder.AppendLine($" Where  SecurityUser.SecurityUserCode in ({securityUserCodeListStr}) ");
            var parameters = new Dictionary<string, object>()
            {
                { "LanguageId", (int)LanguageId},
            };
            return DapperDataLayer.Query<SecurityUserInfoModel>(_context.Database.GetConnectionString(), stringBuilder.ToString(), parameters).ToList();
        }


        /// <summary>
        /// Each answer getter returns an untracked, unexecuted query. Filtering therefore runs in
        /// the database, and changes to the returned objects are not tracked by the context.
        /// </summary>
        public IQueryable<Entities.ClosedAnswer> GetClosedAnswer()
        {
            return _context.ClosedAnswers.AsNoTracking().AsQueryable();
        }

        public IQueryable<Entities.NumRangeAnswer> GetNumRangeAnswers()
        {
            return _context.NumRangeAnswers.AsNoTracking().AsQueryable();
        }

        public IQueryable<Entities.DateRangeAnswer> GetDateRangeAnswers()
        {
            return _context.DateRangeAnswers.AsNoTracking().AsQueryable();
        }

        public IQueryable<Entities.MultiChoiceAnswer> GetMultiChoiceAnswer()
        {
            return _context.MultiChoiceAnswers.AsNoTracking().AsQueryable();
        }

        public IQueryable<Entities.RankingAnswer> GetRankingAnswer()
        {
            return _context.RankingAnswers.AsNoTracking().AsQueryable();
        }

        /// <summary>
        /// Defaults to HRActive = 1 and reads from the branch database, ordering rows by
        /// HRStatusCode.
        /// </summary>
        public List<SharedKernel.Global.Entities.HRStatus> GetHRStatus(int hRActive = 1)
        {
            string sqlQuery = $"SELECT * FROM HRStatus WHERE HRActive = {hRActive} ORDER BY HRStatusCode";
            return DapperDataLayer.Query<SharedKernel.Global.Entities.HRStatus>(ConnectionManager.BranchConnectionString, sqlQuery).ToList();
        }
    }
}
