/*
 * Manages employee appraisal period rows, each owning sub-evaluations that in turn own KPI rows.
 * Adds and removals are staged in the PMS context for the caller to save, while marking a
 * setting's periods as sent runs directly as SQL through Dapper on the branch connection string.
 * The KPI removal walks down from KPIs to sub-evaluations to periods so that a parent row goes
 * only when nothing else depends on it.
 */
using DAL.PMS.ApplicationContext;
using DAL.PMS.Entities.PerformanceSystem;
using DAL.PMS.IRepositories.PerformanceSystem;
using Microsoft.EntityFrameworkCore;
using DALTATO.Dapper;
using System.Text;

namespace DAL.PMS.Repositories.PerformanceSystem
{
    public class AppraisalEmployeeperiodRepo : IAppraisalEmployeeperiodRepo<AppraisalEmployeeperiod>, IDisposable
    {
        PMSContext _context;
        public AppraisalEmployeeperiodRepo(PMSContext context)
        {
            _context = context;
        }
        public void Dispose()
        {
            Dispose(disposing: true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (!disposing)
                return;

            if (_context == null)
                return;

            _context.Dispose();
            _context = null;
        }
        public IQueryable<AppraisalEmployeeperiod> GetAllQueryable()
        {
            return _context.AppraisalEmployeeperiods.AsNoTracking().AsQueryable();
        }

        public void Add(AppraisalEmployeeperiod entity)
        {
            _context.AppraisalEmployeeperiods.Add(entity);
        }

        public void AddRange(List<AppraisalEmployeeperiod> entities)
        {
            _context.AppraisalEmployeeperiods.AddRange(entities);
        }
        public void UpdateSentToEmployees(int appraisalSettingCode, int sentBy)
        {
            try
            {
                StringBuilder sb = new StringBuilder();
                // Sets every period of the setting whatever its current state; running it again
                // overwrites SentDate with the database server's current time and SentBy with the
                // new value.
                sb.AppendLine($"update [PMS].AppraisalEmployeeperiods set IsSentToEmployee =1 ,SentDate= GETDATE(),SentBy={sentBy} ");
                sb.AppendLine($" where AppraisalSettingCode={appraisalSettingCode}");

                DapperDataLayer.Execute(ConnectionManager.BranchConnectionString, sb.ToString());
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        // Removes the saved KPI rows of this setting, KPI element and objective detail, then the
        // sub-evaluations and periods left holding nothing else.
        public void RemoveAddDataByAPPSettingCodeForKPI(int appraisalSettingCode, int kPIElementCode, int appraisalGoalObjectiveDetailCode)
        {
            // Loaded with tracking, as RemoveRange needs; an empty result leaves every later list
            // empty and nothing is removed.
            var kpis = _context.AppraisalEmployeeKPIs
                .Where(p => p.KPIElementCode == kPIElementCode && p.AppraisalGoalObjectiveDetailCode == appraisalGoalObjectiveDetailCode
                            && p.AppraisalEmployeeSubEvaluation.AppraisalEmployeeperiod.AppraisalSettingCode == appraisalSettingCode)
                .ToList();
            var subEvaluationCodes = kpis.Select(p => p.AppraisalEmployeeSubEvaluationCode).Distinct().ToList();
            // A sub-evaluation qualifies only if it has no competency-type evaluations and all its
            // KPIs match the element and detail, so it would be empty once those KPIs go.
            var subEvaluations = _context.AppraisalEmployeeSubEvaluations
                .Where(s => subEvaluationCodes.Contains(s.AppraisalEmployeeSubEvaluationCode)
                            && !s.CompetencyTypeEvaluations.Any()
                            && s.AppraisalEmployeeKPIs.All(k => k.KPIElementCode == kPIElementCode && k.AppraisalGoalObjectiveDetailCode == appraisalGoalObjectiveDetailCode))
                .ToList();
            var removedSubCodes = subEvaluations.Select(s => s.AppraisalEmployeeSubEvaluationCode).ToList();
            var periodCodes = subEvaluations.Select(s => s.AppraisalEmployeeperiodCode).Distinct().ToList();
            // These queries run before any removal is staged, so All sees the stored rows.
            // Example: period P holds S1, whose KPIs all match, and S2, which has a competency
            // evaluation; S1 is removed but P stays.
            var periods = _context.AppraisalEmployeeperiods
                .Where(p => periodCodes.Contains(p.AppraisalEmployeeperiodCode)
                            && p.AppraisalEmployeeSubEvaluations.All(s => removedSubCodes.Contains(s.AppraisalEmployeeSubEvaluationCode)))
                .ToList();

            // Nothing is deleted until the caller saves the context.
            _context.AppraisalEmployeeKPIs.RemoveRange(kpis);
            _context.AppraisalEmployeeSubEvaluations.RemoveRange(subEvaluations);
            _context.AppraisalEmployeeperiods.RemoveRange(periods);
        }
    }
}
