/*
 * Reads and stages close-evaluation records for one appraisal setting, period and sub-evaluation,
 * and reports each employee's KPI percentage for that same combination. Entity Framework serves
 * the CloseEvaluations set, while the percentage report runs raw SQL through Dapper on a separate
 * branch connection. SaveClosedEvaluations only stages entities in the context, so they are
 * written when the caller saves that context. The repository disposes the context it was given.
 */
using DAL.PMS.ApplicationContext;
using DAL.PMS.Entities.PerformanceSystem;
using DAL.PMS.IRepositories.PerformanceSystem;
using DAL.PMS.Model;
using Microsoft.EntityFrameworkCore;
using DALTATO.Dapper;
using System.Collections.Generic;
using System.Linq;

namespace DAL.PMS.Repositories.PerformanceSystem
{
    public class CloseEvaluationRepo : ICloseEvaluationRepo, System.IDisposable
    {
        PMSContext _context;
        public CloseEvaluationRepo(PMSContext context)
        {
            this._context = context;
        }

        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Clearing the field after disposing makes a repeated Dispose call do nothing, so no
        /// method should be called once this has run.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposing)
                return;
            if (this._context == null)
                return;
            this._context.Dispose();
            this._context = null;
        }

        public List<CloseEvaluation> GetClosedEvaluations(int appraisalSettingCode, int appraisalSettingPeriodCode, int subEvaluationCode)
        {
            // The three filters combine as AND, and AsNoTracking means edits to the returned
            // entities are not saved with the context.
            return _context.CloseEvaluations.AsNoTracking().Where(p => p.AppraisalSettingCode == appraisalSettingCode)
                      .Where(p => p.AppraisalSettingPeriodCode == appraisalSettingPeriodCode)
                      .Where(p => p.SubEvaluationCode == subEvaluationCode)
                      .ToList();

        }

        public List<CloseEvaluationModel> GetAllKPIEmpEvaluationPercentage(int appraisalSettingCode, int appraisalSettingPeriodCode, int subEvaluationCode, SharedKernel.Global.Languages LanguageId)
        {

            // The percentage per employee sub-evaluation is summed results times 100 over summed
            // maxima, rounded to two places: results 8 and 6 against maxima 10 and 10 give 1400 /
            // 20 = 70.00. NULLIF turns a zero maxima sum into NULL instead of a division error,
            // and the LEFT JOIN keeps employees with no KPI rows. Language 1 selects the
            // Arabic_Name columns, and only employee periods with Status 1 count.
            var query = @" SELECT  empSubEvaluation.EmployeeCode,   empSubEvaluation.AppraisalEmployeeperiodCode , empSubEvaluation.SubEvaluationCode,   
CASE WHEN @LanguageId = 1 THEN emp.Arabic_Name ELSE emp.Name END AS EmployeeName,  
CASE WHEN @LanguageId = 1 THEN p.Arabic_Name ELSE p.Name END AS PositionName,  
CASE WHEN @LanguageId = 1 THEN department.Arabic_Name ELSE department.Name END AS DepartmentName,  
 CASE WHEN @LanguageId = 1 THEN settingPeriod.Arabic_Name ELSE settingPeriod.Name END AS PeriodName, 
 CASE  
  WHEN SUM(CASE WHEN employeeKPI.Result IS NOT NULL THEN 1 END) = 0 THEN 0
 ELSE  
  ROUND( (SUM(ISNULL(employeeKPI.Result,0)) * 100.0) / NULLIF(SUM(ISNULL(employeeKPI.Maximum,0)),0),2) 
 END AS KPIPercentage 
 FROM PMS.AppraisalEmployeeSubEvaluations empSubEvaluation 
 LEFT JOIN PMS.AppraisalEmployeeKPIs employeeKPI ON empSubEvaluation.AppraisalEmployeeSubEvaluationCode = employeeKPI.AppraisalEmployeeSubEvaluationCode 
 inner join [PMS].AppraisalEmployeeperiods employeeperiod on employeeperiod.AppraisalEmployeeperiodCode=empSubEvaluation.AppraisalEmployeeperiodCode  
 inner join [PMS].AppraisalSettingPeriods settingPeriod on settingPeriod.AppraisalSettingPeriodCode=employeeperiod.AppraisalperiodCode  
 inner join Employees emp on emp.EmployeeCode=empSubEvaluation.EmployeeCode  
 inner JOIN Positions p ON p.PositionCode = emp.PositionCode  
 inner JOIN Departments department ON department.DepartmentCode = emp.DepartmentCode  
 Where 
 employeeperiod.AppraisalSettingCode =@appraisalSettingCode  and employeeperiod.Status=1
 And settingPeriod.AppraisalSettingPeriodCode =@appraisalSettingPeriodCode 
 And empSubEvaluation.SubEvaluationCode =@subEvaluationCode  and employeeperiod.Status=1
 GROUP BY  
 empSubEvaluation.EmployeeCode, empSubEvaluation.AppraisalEmployeeperiodCode, empSubEvaluation.SubEvaluationCode,
   emp.Arabic_Name, emp.Name, p.Arabic_Name,
p.Name,department.Arabic_Name, department.Name,settingPeriod.Arabic_Name,  settingPeriod.Name ";
            // Keys match the @ names in the SQL without the prefix, and the language enum is
            // passed as an int for the comparison with 1.
            var parameters = new Dictionary<string, object>
             {                 
                   { "LanguageId" , (int)LanguageId },
                   { "appraisalSettingPeriodCode" , appraisalSettingPeriodCode },
                   { "appraisalSettingCode" , appraisalSettingCode },
                   { "subEvaluationCode" , subEvaluationCode }
            };

            // This query uses the branch connection string rather than the context, so it does not
            // see entities staged but not yet saved.
            return DapperDataLayer.Query<CloseEvaluationModel>(ConnectionManager.BranchConnectionString, query, parameters).ToList();

        }

        public void SaveClosedEvaluations(List<CloseEvaluation> listEntity)
        {
            // Nothing is written here, and the caller must save the context for these rows to
            // persist.
            this._context.CloseEvaluations.AddRange(listEntity);
        }

        public bool CheckHaveCloseEvaluation(int appraisalSettingCode, int appraisalSettingPeriodCode, int subEvaluationCode)
        {
            // Uses the same filter as GetClosedEvaluations, but Any only checks whether a matching
            // row exists instead of loading the rows.
            return _context.CloseEvaluations.AsNoTracking().Where(p => p.AppraisalSettingCode == appraisalSettingCode)
                      .Where(p => p.AppraisalSettingPeriodCode == appraisalSettingPeriodCode)
                      .Where(p => p.SubEvaluationCode == subEvaluationCode).Any();
        }
    }
}
