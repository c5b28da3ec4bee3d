/*
 * Reads and changes employee KPI rows, each tied through its employee sub-evaluation to an
 * employee period and from there to an appraisal setting. Queries go through the PMS context
 * without tracking or, for the saved-KPI listing, run hand-written SQL via Dapper on the context's
 * connection string. Writes only stage changes in the context, adding rows or marking them
 * Modified, and nothing is stored until the caller saves it. The context comes from the caller and
 * is disposed with the repository.
 */
using DAL.PMS.ApplicationContext;
using DAL.PMS.Entities.PerformanceSystem;
using DAL.PMS.IRepositories.PerformanceSystem;
using DAL.PMS.Model;
using Microsoft.EntityFrameworkCore;
using DALTATO.Dapper;
using System.Data.Common;
using System.Text;

namespace DAL.PMS.Repositories.PerformanceSystem
{
    public class AppraisalEmployeeKPIRepo : IAppraisalEmployeeKPIRepo<AppraisalEmployeeKPI>, IDisposable
    {
        PMSContext _context;
        public AppraisalEmployeeKPIRepo(PMSContext context)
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
        public IQueryable<AppraisalEmployeeKPI> GetAllQueryable()
        {
            // Entities read here are not watched by the context; to save edits to one, pass it to
            // UpdateCheckReferenceResult, which attaches it.
            return _context.AppraisalEmployeeKPIs.AsNoTracking().AsQueryable();
        }

        public List<AppraisalEmployeeKPIModel> GetSavedAppraisalEmployeeKPIs(int appraisalSettingCode, int subEvaluationCode, int kpiElementCode, int objectiveDetailCode)
        {
            var savedKPIs = new List<AppraisalEmployeeKPIModel>();
            try
            {
                StringBuilder sb = new StringBuilder();
                // Returns one row per KPI matching all four codes, with the period code under the
                // alias periodCode, or an empty list when none match.
                sb.AppendLine($" select  empperiod.AppraisalperiodCode as periodCode,subEvaluation.EmployeeCode,subEvaluation.SubEvaluationCode,");
                sb.AppendLine($" Target,Maximum,Minimum,Weight,AppraisalEmployeeKPICode,subEvaluation.AppraisalEmployeeSubEvaluationCode,empperiod.AppraisalEmployeeperiodCode");

                sb.AppendLine($" from [PMS].AppraisalEmployeeKPIs KPI");
                sb.AppendLine($" Inner Join [PMS].AppraisalEmployeeSubEvaluations  subEvaluation on subEvaluation.AppraisalEmployeeSubEvaluationCode=KPI.AppraisalEmployeeSubEvaluationCode");
                sb.AppendLine($" Inner Join [PMS].AppraisalEmployeeperiods  empperiod on subEvaluation.AppraisalEmployeeperiodCode=empperiod.AppraisalEmployeeperiodCode");
                sb.AppendLine(" where subEvaluation.SubEvaluationCode=@subEvaluationCode");
                sb.AppendLine(" and empperiod.AppraisalSettingCode=@appraisalSettingCode");
                sb.AppendLine(" and KPI.AppraisalGoalObjectiveDetailCode=@objectiveDetailCode");
                sb.AppendLine(" and KPI.KPIElementCode=@kpiElementCode");

                // Keys match the @-names in the SQL, so the four codes travel as parameters rather
                // than inside the text.
                var parameters = new Dictionary<string, object>
                {
                    { "subEvaluationCode", subEvaluationCode },
                    { "appraisalSettingCode", appraisalSettingCode },
                    { "objectiveDetailCode", objectiveDetailCode },
                    { "kpiElementCode", kpiElementCode }
                };

                savedKPIs = DapperDataLayer.Query<AppraisalEmployeeKPIModel>(_context.Database.GetConnectionString(), sb.ToString(), parameters).ToList();
            }
            catch (Exception ex)
            {
                throw;
            }
            return savedKPIs;
        }

        public bool CheckExistSavedAnyData(int appraisalSettingCode, int kPIElementCode, int appraisalGoalObjectiveDetailCode)
        {
            // Uses the same filter as the KPI removal in the period repository; EF turns the
            // navigation chain into joins to the sub-evaluation and period tables.
            return _context.AppraisalEmployeeKPIs.AsNoTracking().Any(p => p.KPIElementCode == kPIElementCode && p.AppraisalGoalObjectiveDetailCode == appraisalGoalObjectiveDetailCode && p.AppraisalEmployeeSubEvaluation.AppraisalEmployeeperiod.AppraisalSettingCode == appraisalSettingCode);
        }

        public void UpdateKPIWeight(int appraisalEmployeeKPICode, float weight)
        {
            // Loaded without AsNoTracking so the entity is tracked; SingleOrDefault throws if more
            // than one row has the code.
            var entity = _context.AppraisalEmployeeKPIs.Where(p => p.AppraisalEmployeeKPICode == appraisalEmployeeKPICode).SingleOrDefault();
            entity.Weight = weight;
            // Marking the whole entry Modified makes the next save write every column, not just
            // Weight.
            _context.Entry(entity).State = EntityState.Modified;
        }
        public void UpdateCheckReferenceResult(AppraisalEmployeeKPI entity)
        {
            // Attaches the entity if it is untracked, such as one from GetAllQueryable, and flags
            // all its columns for update; EF throws if another instance with the same key is
            // already tracked.
            _context.Entry(entity).State = EntityState.Modified;
        }

        public void AddRange(ICollection<AppraisalEmployeeKPI> entities)
        {
            _context.AppraisalEmployeeKPIs.AddRange(entities);
        }
    }
}
