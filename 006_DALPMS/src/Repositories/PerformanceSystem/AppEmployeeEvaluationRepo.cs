/*
 * Serves performance-appraisal data. It reads summaries of the sub-evaluations of a manager's
 * direct reports, with a KPI completion percentage, through raw SQL run by Dapper on the branch
 * connection. Everything else goes through the shared EF Core context: appraisal period windows,
 * survey questions and answers, and the manager of an employee for a given hierarchy user type.
 * GetlistEmployeesCodeFromHierarchies reads the user types configured for a setting detail and,
 * for each type, calls GetListEmployeeForUserType, which calls GetEmployeeMangerCode once per
 * subordinate. SaveEmployeeEvaluationSurveyAnswer only stages changes on the context, so they
 * persist when the caller saves it, and every context-based method fails once Dispose has cleared
 * the context.
 */
using Dapper;
using DAL.PMS.ApplicationContext;
using DAL.PMS.Entities;
using DAL.PMS.Entities.PerformanceSystem;
using DAL.PMS.IRepositories.PerformanceSystem;
using DAL.PMS.Model;
using Microsoft.EntityFrameworkCore;
using SharedKernel.Global;
using SharedKernel.Global.Entities;
using DALTATO.Dapper;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace DAL.PMS.Repositories.PerformanceSystem
{
    public partial class AppEmployeeEvaluationRepo : IAppEmployeeEvaluationRepo
    {
        /// <summary>
        /// Injected context used by every method except GetAllEmployeeEvaluation; this repository
        /// disposes it, so it must not be shared with code that outlives the repository.
        /// </summary>
        private PMSContext _context;

        public AppEmployeeEvaluationRepo(PMSContext context)
        {
            _context = context;
        }
        /// <summary>
        /// Standard dispose pattern; SuppressFinalize skips finalization because the context has
        /// already been released here.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        protected virtual void Dispose(bool disposing)
        {
            // Calls with disposing false release nothing, since the context is a managed object.
            if (!disposing)
                return;
            if (_context == null)
                return;

            _context.Dispose();
            // Clearing the field makes a second Dispose a no-op, but any later query on this
            // instance throws a NullReferenceException.
            _context = null;

        }

        /// <summary>
        /// Returns one row per employee sub-evaluation for employees whose
        /// EmployeesExtend.ManagerCode is employeeCode, limited to periods of the given appraisal
        /// setting with Status 1, optionally narrowed to one employee.
        /// </summary>
        public List<EmployeeEvaluationModel> GetAllEmployeeEvaluation(int employeeCode, int appraisalSettingCode, Languages LanguageId, int? employeeId)
        {
            StringBuilder Query = new StringBuilder();
            Query.AppendLine(@" select emp.EmployeeCode,emp.Sex, empSubEvaluation.AppraisalEmployeeSubEvaluationCode,settingDetail.AppraisalSettingDetailCode,subEvaluation.SubEvaluationCode, ");
            // LanguageId 1 selects the Arabic_Name columns; any other value selects Name. The same
            // rule holds for the four CASE columns below.
            Query.AppendLine(@" CASE WHEN @LanguageId = 1 THEN subEvaluation.Arabic_Name ELSE subEvaluation.Name END AS SubEvaluationName, ");
            Query.AppendLine(@" CASE WHEN @LanguageId = 1 THEN emp.Arabic_Name ELSE emp.Name END AS EmployeeName, ");
            Query.AppendLine(@" CASE WHEN @LanguageId = 1 THEN p.Arabic_Name ELSE p.Name END AS PositionName, ");
            Query.AppendLine(@" CASE WHEN @LanguageId = 1 THEN department.Arabic_Name ELSE department.Name END AS DepartmentName, ");
            Query.AppendLine(@" CASE WHEN @LanguageId = 1 THEN settingPeriod.Arabic_Name ELSE settingPeriod.Name END AS PeriodName, ");
            // Percentage of the KPI rows in the group that have a Result, computed in decimal by
            // the 100.0 factor. For example, 3 answered KPIs out of 4 gives 300.0 / 4 = 75.00, and
            // DECIMAL(5, 2) holds up to 100.00.
            Query.AppendLine(@" CAST(SUM(CASE WHEN employeeKPI.Result IS NOT NULL THEN 1 ELSE 0 END) * 100.0 / COUNT(employeeKPI.AppraisalEmployeeKPICode) AS DECIMAL(5, 2)) AS KPIPercentage ");
            Query.AppendLine(@" from [PMS].AppraisalEmployeeSubEvaluations empSubEvaluation ");
            Query.AppendLine(@" inner join [PMS].AppraisalEmployeeKPIs employeeKPI on employeeKPI.AppraisalEmployeeSubEvaluationCode=empSubEvaluation.AppraisalEmployeeSubEvaluationCode ");
            Query.AppendLine(@" inner join [PMS].SubEvaluations subEvaluation on subEvaluation.SubEvaluationCode=empSubEvaluation.SubEvaluationCode ");
            Query.AppendLine(@" inner join [PMS].AppraisalEmployeeperiods employeeperiod on employeeperiod.AppraisalEmployeeperiodCode=empSubEvaluation.AppraisalEmployeeperiodCode ");
            // OUTER APPLY attaches the lowest AppraisalSettingDetailCode of the period's setting.
            // If the setting has no details, the column is null but the row is still returned,
            // unlike the inner joins around it.
            Query.AppendLine(@" OUTER APPLY ( SELECT TOP 1 AppraisalSettingDetailCode FROM PMS.AppraisalSettingDetails d WHERE d.AppraisalSettingCode = employeeperiod.AppraisalSettingCode ORDER BY d.AppraisalSettingDetailCode) AS settingDetail");
            Query.AppendLine(@" inner join [PMS].AppraisalSettingPeriods settingPeriod on settingPeriod.AppraisalSettingPeriodCode=employeeperiod.AppraisalperiodCode ");
            Query.AppendLine(@"  ");
            // Rows are dropped unless the employee has matching EmployeesExtend, Positions and
            // Departments rows, because every join here is an inner join.
            Query.AppendLine(@" inner join Employees emp on emp.EmployeeCode=empSubEvaluation.EmployeeCode ");
            Query.AppendLine(@" inner join EmployeesExtend empExtend on empExtend.EmployeeExtendCode=emp.EmployeeCode ");
            Query.AppendLine(@" inner JOIN Positions p ON p.PositionCode = emp.PositionCode ");
            Query.AppendLine(@" inner JOIN Departments department ON department.DepartmentCode = emp.DepartmentCode ");
            Query.AppendLine(@" where   empExtend.ManagerCode=@employeeCode ");
            Query.AppendLine(@" and  employeeperiod.AppraisalSettingCode =@appraisalSettingCode  and employeeperiod.Status=1");
            // The filter is added only for a positive id. The employeeId parameter is still passed
            // below even when the SQL does not reference it.
            if (employeeId.HasValue && employeeId > 0)
            {
                Query.AppendLine(@" and emp.EmployeeCode=@employeeId ");
            }
            // Every column selected outside an aggregate, including both name columns read by each
            // CASE, must be listed here; adding a selected column means adding it to this list
            // too.
            Query.AppendLine(@"  GROUP BY  ");
            Query.AppendLine(@" emp.EmployeeCode,emp.Sex,emp.Arabic_Name, emp.Name, p.Arabic_Name, p.Name, ");
            Query.AppendLine(@" department.Arabic_Name, department.Name, ");
            Query.AppendLine(@" settingPeriod.Arabic_Name, settingPeriod.Name, ");
            Query.AppendLine(@" empSubEvaluation.AppraisalEmployeeSubEvaluationCode , ");
            Query.AppendLine(@" subEvaluation.Name,subEvaluation.Arabic_Name, ");
            Query.AppendLine(@" subEvaluation.SubEvaluationCode,");
            Query.AppendLine(@" settingDetail.AppraisalSettingDetailCode ");
            Query.AppendLine(@" HAVING  ");
            // Keeps the KPIPercentage denominator above zero, so the division cannot fail.
            Query.AppendLine(@" COUNT(employeeKPI.AppraisalEmployeeKPICode) > 0 ");
            Query.AppendLine(@" ORDER BY  ");
            Query.AppendLine(@" emp.EmployeeCode; ");
            var parameters = new Dictionary<string, object>
            {
                { "LanguageId", (int)LanguageId },
                { "employeeCode", employeeCode },
                { "appraisalSettingCode", appraisalSettingCode },
                { "employeeId", employeeId }              
            };
            // Runs on ConnectionManager.BranchConnectionString rather than on _context, so it does
            // not depend on the injected context.
            var ListEvaluations = DapperDataLayer.Query<EmployeeEvaluationModel>(ConnectionManager.BranchConnectionString, Query.ToString(), parameters);
            return ListEvaluations.ToList();
        }
        /// <summary>
        /// Returns the setting's period details whose competency window contains the given day.
        /// Only date parts are compared, so both ends are inclusive: a window of 1–31 March
        /// includes 31 March at 18:00. Rows missing either date are excluded.
        /// </summary>
        public List<AppraisalSettingPeriodDetail> GetlistAppraisalSettingPeriodDetail(int appraisalSettingCode, DateTime date)
        {
            return _context.AppraisalSettingPeriodDetails
                            .AsNoTracking().Where(p => p.AppraisalSettingPeriod.AppraisalSettingCode == appraisalSettingCode)
                            .Where(p => p.CompetencyFromDate.HasValue && p.CompetencyToDate.HasValue)
                            .Where(p => p.CompetencyFromDate.Value.Date <= date.Date && p.CompetencyToDate.Value.Date >= date.Date)
                            .ToList();
        }
        /// <summary>
        /// Same source and null-date rule as the method above, but selects by period code without
        /// any date check.
        /// </summary>
        public List<AppraisalSettingPeriodDetail> GetAppraisalSettingPeriodDetail(int appraisalSettingCode, int appraisalSettingPeriodCode)
        {
            return _context.AppraisalSettingPeriodDetails
                            .AsNoTracking().Where(p => p.AppraisalSettingPeriod.AppraisalSettingCode == appraisalSettingCode)
                            .Where(p => p.AppraisalSettingPeriodCode == appraisalSettingPeriodCode)
                            .Where(p => p.CompetencyFromDate.HasValue && p.CompetencyToDate.HasValue)                            
                            .ToList();
        }

        /// <summary>
        /// Collects the subordinates managed by the user under each user type configured in the
        /// competency manager hierarchy of the setting detail. An employee matching several types,
        /// or a type listed twice, appears in the result more than once.
        /// </summary>
        public List<int> GetlistEmployeesCodeFromHierarchies(SecurityUser securityUser, int appraisalSettingDetailCode, List<int> subEmployees)
        {
            List<int> usertypes = _context.CompetencyManagerHierarchies.Where(p => appraisalSettingDetailCode == p.CompetencyManagerEvaluation.CompetencyTypeSettingDetail.CompetencyTypeSetting.CompetencySetting.AppraisalSettingDetailCode).Select(p=>p.UserTypeCode).ToList();
            List<int> result = new List<int>();
            foreach(int type in usertypes)
            {
              // A user without an EmployeeCode is compared as 0, so only subordinates whose
              // resolved manager code is 0 would match.
              List<int> employeeCodes= GetListEmployeeForUserType(subEmployees, securityUser.EmployeeCode ?? 0, type);
                result.AddRange(employeeCodes);
            }
            return result;
        }
        /// <summary>
        /// Resolves the manager code of an employee along the organisational path chosen by
        /// userType. It returns null when the employee is not found, when the path has no manager,
        /// or when userType matches no case.
        /// </summary>
        public int? GetEmployeeMangerCode(int employeeId, int userType)
        {
            int? ManagerCode = default;

            switch (userType)
            {
                // Manager of the employee's section, read through navigation properties in a
                // single query.
                case (int)CompetencyManager.Supervisor:
                    ManagerCode = _context.Employees.AsNoTracking()
                    .Where(p => p.EmployeeCode == employeeId)
                    .Select(p => p.Section.ManagerCode)
                    .FirstOrDefault();
                    break;
                // Ad hoc manager stored on the employee's EmployeesExtend record.
                case (int)CompetencyManager.AdHhocManager:
                    ManagerCode = _context.Employees.AsNoTracking()
                    .Where(p => p.EmployeeCode == employeeId)
                    .Select(p => p.EmployeesExtend.ManagerCode)
                    .FirstOrDefault();
                    break;
                // Manager of the department that owns the employee's section.
                case (int)CompetencyManager.DepartmentHead:
                    ManagerCode = _context.Employees.AsNoTracking()
                    .Where(p => p.EmployeeCode == employeeId)
                     .Select(p => p.Section.Department.ManagerCode)
                     .FirstOrDefault();
                    break;
                // Manager of the division above the section's department.
                case (int)CompetencyManager.DivisionHead:
                    ManagerCode = _context.Employees.AsNoTracking()
                    .Where(p => p.EmployeeCode == employeeId)
                    .Select(p => p.Section.Department.Division.ManagerCode)
                    .FirstOrDefault();
                    break;
                // Manager of the employee's location.
                case (int)CompetencyManager.BranchHead:
                    ManagerCode = _context.Employees.AsNoTracking()
                    .Where(p => p.EmployeeCode == employeeId)
                    .Select(p => p.Location.ManagerCode)
                    .FirstOrDefault();
                    break;
                // Second manager of the employee's section.
                case (int)CompetencyManager.SecondLevelHead:
                    ManagerCode = _context.Employees.AsNoTracking()
                    .Where(p => p.EmployeeCode == employeeId)
                    .Select(p => p.Section.ManagerCode2)
                    .FirstOrDefault();
                    break;
                // Second ad hoc manager on EmployeesExtend.
                case (int)CompetencyManager.AdHhocManager2:
                    ManagerCode = _context.Employees.AsNoTracking()
                    .Where(p => p.EmployeeCode == employeeId)
                    .Select(p => p.EmployeesExtend.ManagerCode2)
                    .FirstOrDefault();
                    break;
                // Org levels 4 to 9 use two queries each: first the employee's org code, then the
                // manager of that org row. A null or empty code skips the second query and leaves
                // the result null.
                case (int)CompetencyManager.OrgLevel4Head:
                    string org4Code = _context.Employees.AsNoTracking()
                                          .Where(p => p.EmployeeCode == employeeId)
                                          .Select(p => p.Org4Code)
                                          .FirstOrDefault();
                    if (!string.IsNullOrEmpty(org4Code))
                    {
                        ManagerCode = _context.Org4.AsNoTracking()
                                       .Where(e => e.Org4Code == org4Code)
                                       .Select(e => e.ManagerCode)
                                       .FirstOrDefault();
                    }
                    break;
                case (int)CompetencyManager.OrgLevel5Head:
                    string org5Code = _context.Employees.AsNoTracking()
                                         .Where(p => p.EmployeeCode == employeeId)
                                         .Select(p => p.Org5Code)
                                         .FirstOrDefault();
                    if (!string.IsNullOrEmpty(org5Code))
                    {
                        ManagerCode = _context.Org5.AsNoTracking()
                                       .Where(e => e.Org5Code == org5Code)
                                       .Select(e => e.ManagerCode)
                                       .FirstOrDefault();
                    }
                    break;
                case (int)CompetencyManager.OrgLevel6Head:
                    string org6Code = _context.Employees.AsNoTracking()
                                         .Where(p => p.EmployeeCode == employeeId)
                                         .Select(p => p.Org6Code)
                                         .FirstOrDefault();
                    if (!string.IsNullOrEmpty(org6Code))
                    {
                        ManagerCode = _context.Org6.AsNoTracking()
                                       .Where(e => e.Org6Code == org6Code)
                                       .Select(e => e.ManagerCode)
                                       .FirstOrDefault();
                    }
                    break;
                case (int)CompetencyManager.OrgLevel7Head:
                    string org7Code = _context.Employees.AsNoTracking()
                                         .Where(p => p.EmployeeCode == employeeId)
                                         .Select(p => p.Org7Code)
                                         .FirstOrDefault();
                    if (!string.IsNullOrEmpty(org7Code))
                    {
                        ManagerCode = _context.Org7.AsNoTracking()
                                       .Where(e => e.Org7Code == org7Code)
                                       .Select(e => e.ManagerCode)
                                       .FirstOrDefault();
                    }
                    break;
                case (int)CompetencyManager.OrgLevel8Head:
                    string org8Code = _context.Employees.AsNoTracking()
                                          .Where(p => p.EmployeeCode == employeeId)
                                          .Select(p => p.Org8Code)
                                          .FirstOrDefault();
                    if (!string.IsNullOrEmpty(org8Code))
                    {
                        ManagerCode = _context.Org8.AsNoTracking()
                                       .Where(e => e.Org8Code == org8Code)
                                       .Select(e => e.ManagerCode)
                                       .FirstOrDefault();
                    }
                    break;
                case (int)CompetencyManager.OrgLevel9Head:
                    string org9Code = _context.Employees.AsNoTracking()
                                         .Where(p => p.EmployeeCode == employeeId)
                                         .Select(p => p.Org9Code)
                                         .FirstOrDefault();
                    if (!string.IsNullOrEmpty(org9Code))
                    {
                        ManagerCode = _context.Org9.AsNoTracking()
                                       .Where(e => e.Org9Code == org9Code)
                                       .Select(e => e.ManagerCode)
                                       .FirstOrDefault();
                    }
                    break;
                // The general type code is a nullable byte; when it has no value, the lookup is
                // skipped and null is returned.
                case (int)CompetencyManager.EmployeeGenralTypeHead:
                    byte? generalTypeCode = _context.Employees.AsNoTracking()
                                             .Where(p => p.EmployeeCode == employeeId)
                                             .Select(p => p.GeneralTypeCode)
                                             .FirstOrDefault();
                    if (generalTypeCode.HasValue)
                    {
                        ManagerCode = _context.GeneralTypes.AsNoTracking()
                                      .Where(e => e.GeneralTypeCode == generalTypeCode)
                                      .Select(e => e.ManagerCode)
                                      .FirstOrDefault();
                    }
                    break;
                // Collects the project code of each Employees row with this code. An empty list
                // means the employee was not found, and then the manager stays null.
                case (int)CompetencyManager.Projectmanager:
                    List<int?> listProjectCode = _context.Employees.AsNoTracking()
                                           .Where(p => p.EmployeeCode == employeeId)
                                           .Select(p => p.ProjectCode)
                                           .ToList();
                    if (listProjectCode != null && listProjectCode.Count > 0)
                    {
                        // Takes the first matching project's manager; the query sets no order, so
                        // with several codes the choice is not fixed.
                        ManagerCode = _context.Projects.AsNoTracking()
                                      .Where(e => listProjectCode.Contains(e.ProjectCode))
                                      .Select(e => e.ManagerCode)
                                      .FirstOrDefault();
                    }
                    break;
            }
            return ManagerCode;


        }
        /// <summary>
        /// Same date-window rule as GetlistAppraisalSettingPeriodDetail, but keyed directly by the
        /// setting detail code.
        /// </summary>
        public List<AppraisalSettingPeriodDetail> GetlistAppraisalSettingDetailPeriod(int appraisalSettingDetailCode, DateTime date)
        {
            return _context.AppraisalSettingPeriodDetails
                                .AsNoTracking().Where(p => p.AppraisalSettingDetailCode==appraisalSettingDetailCode)
                                .Where(p => p.CompetencyFromDate.HasValue && p.CompetencyToDate.HasValue)
                                .Where(p => p.CompetencyFromDate.Value.Date <= date.Date && p.CompetencyToDate.Value.Date >= date.Date)
                                .ToList();
        }

        /// <summary>
        /// Returns an employee's answers for one sub-evaluation whose ElementTypeCode equals
        /// evaluationType and whose question template belongs to the category. For the Core
        /// category, templates of the Competency element type also qualify. Both navigations are
        /// loaded and the entities are untracked.
        /// </summary>
        public List<EmployeeEvaluationSurveyAnswer> GetLstEmployeeEvaluationSurveyAnswer(int subEvaluationCode, int employeeCode, byte evaluationType, byte competencyCategoryType)
        {
            return _context.EmployeeEvaluationSurveyAnswers
                    .AsNoTracking()
                            .Include(p => p.SubEvaluations)
                            .Include(p => p.QuestionTemplates)
                            .Where(p => p.SubEvaluationCode == subEvaluationCode
                            && p.EmployeeCode == employeeCode
                            && (int)p.ElementTypeCode == (int)evaluationType
                                && ((p.QuestionTemplates.ElementTypeCode == (int)competencyCategoryType) ||
                                (p.QuestionTemplates.ElementTypeCode == (int)EvaluationProcessElementType.Competency && (int)competencyCategoryType == (int)CompetencyCategoryType.Core)
                                )

                            ).ToList();
        }
        /// <summary>
        /// Applies the same category rule to the questions of a setting detail. The result is an
        /// unexecuted IQueryable, so it runs when enumerated and needs the context still
        /// undisposed.
        /// </summary>
        public IQueryable<AppraisalSettingDetailQuestion> GetLstAppraisalSettingDetailQuestion(int appraisalSettingDetailCode, byte competencyCategoryType)
        {
            // AsSingleQuery loads the template and its three collections with joins in one SQL
            // statement.
            return _context.AppraisalSettingDetailQuestions.AsSingleQuery()
                    .AsNoTracking()
                            .Include(p => p.QuestionTemplates)
                            .Include(p => p.QuestionTemplates.QuestionTypeNavigation)
                            .Include(p => p.QuestionTemplates.MultiChoiceAnswers)
                            .Include(p => p.QuestionTemplates.RatingAnswers)
                            .Where(p => p.AppraisalSettingDetailCode == appraisalSettingDetailCode && ((p.QuestionTemplates.ElementTypeCode == (int)competencyCategoryType) ||
                            (p.QuestionTemplates.ElementTypeCode == (int)EvaluationProcessElementType.Competency && (int)competencyCategoryType == (int)CompetencyCategoryType.Core)
                            ));
                            
        }

        /// <summary>
        /// Upserts one answer, matched on employee, sub-evaluation, question template and
        /// setting-detail question. EvaluationDate is set to local time in both branches, and the
        /// caller's object is modified.
        /// </summary>
        public void SaveEmployeeEvaluationSurveyAnswer(EmployeeEvaluationSurveyAnswer entitie)
        {
            // Runs a tracked query, so the entity found can be updated in place by SetValues
            // below.
            var result = _context.EmployeeEvaluationSurveyAnswers
                          .FirstOrDefault(x => x.EmployeeCode == entitie.EmployeeCode
                                          && x.SubEvaluationCode == entitie.SubEvaluationCode
                                          && x.QuestionTemplateCode == entitie.QuestionTemplateCode
                                          && x.AppraisalSettingDetailQuestionCode == entitie.AppraisalSettingDetailQuestionCode);

            if (result != null)
            {
                // update
                entitie.EmployeeEvaluationSurveyAnswerCode = result.EmployeeEvaluationSurveyAnswerCode;
                entitie.EvaluationDate = DateTime.Now;
                // The entry becomes Modified only for the properties whose values differ; nothing
                // is written until the context is saved.
                _context.Entry(result).CurrentValues.SetValues(entitie);
            }
            else
            {
                //insert

                entitie.EvaluationDate = DateTime.Now;
                // No existing row matched, so the object is tracked as Added and inserted when the
                // context is saved.
                _context.EmployeeEvaluationSurveyAnswers.Add(entitie);
            }

        }
        /// <summary>
        /// Returns true when the setting detail has at least one question for the category, using
        /// the same Core-includes-Competency rule as the methods above.
        /// </summary>
        public bool HasSurveyAnswerForEmployeeEvaluation(int appraisalSettingDetailCode, byte competencyCategoryType)
        {
            return _context.AppraisalSettingDetailQuestions
                                                     .AsNoTracking()                                                    
                                                     .Include(p => p.QuestionTemplates)                                                     
                                                     .Any(p => p.AppraisalSettingDetailCode == appraisalSettingDetailCode && ((p.QuestionTemplates.ElementTypeCode == (int)competencyCategoryType) ||
                                                     (p.QuestionTemplates.ElementTypeCode == (int)EvaluationProcessElementType.Competency && (int)competencyCategoryType == (int)CompetencyCategoryType.Core)
                                              ));
        }

        /// <summary>
        /// Keeps the subordinates whose manager code for userType equals employeeId; a null manager
        /// code never matches. Each subordinate costs one or two database queries, so 50
        /// subordinates mean 50 to 100 round trips.
        /// </summary>
        public List<int> GetListEmployeeForUserType(List<int> subEmployees, int employeeId, int userType)
        {
            return subEmployees.Where(subEmployee => GetEmployeeMangerCode(subEmployee, userType) == employeeId).ToList();
        }
    }
}
