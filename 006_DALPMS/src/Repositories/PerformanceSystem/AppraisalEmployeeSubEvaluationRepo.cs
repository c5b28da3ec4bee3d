/*
 * Reads, adds and bulk-updates employee sub-evaluation rows. Reads come back untracked, adds are
 * staged in the PMS context until the caller saves it, and the status change is sent as one SQL
 * update through Dapper on the branch connection string, outside the context.
 */
using DAL.PMS.ApplicationContext;
using DAL.PMS.Entities.PerformanceSystem;
using DAL.PMS.IRepositories.PerformanceSystem;
using Microsoft.EntityFrameworkCore;
using DALTATO.Dapper;
using System.Text;

namespace DAL.PMS.Repositories.PerformanceSystem
{
    public class AppraisalEmployeeSubEvaluationRepo : IAppraisalEmployeeSubEvaluationRepo<AppraisalEmployeeSubEvaluation>, IDisposable
    {
        PMSContext _context;
        public AppraisalEmployeeSubEvaluationRepo(PMSContext context)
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
        public IQueryable<AppraisalEmployeeSubEvaluation> GetAllQueryable()
        {
            return _context.AppraisalEmployeeSubEvaluations.AsNoTracking().AsQueryable();
        }
        public void AddRange(List<AppraisalEmployeeSubEvaluation> entities)
        {
            _context.AppraisalEmployeeSubEvaluations.AddRange(entities);
        }

        public void Add(AppraisalEmployeeSubEvaluation entity)
        {
            _context.AppraisalEmployeeSubEvaluations.Add(entity);
        }

        public void UpdateStatus(List<int> appEmpSubEvaluationCodeList, byte status)
        {
            try
            {
                // The codes become the IN list, so [4, 9] gives "in (4,9)"; an empty list gives
                // "in ()", so at least one code is expected.
                var appEmpSubEvaluationCodes = (string.Join(",", appEmpSubEvaluationCodeList));
                StringBuilder sb = new StringBuilder();
                sb.AppendLine($"update [PMS].AppraisalEmployeeSubEvaluations set status ={status} ");

                sb.AppendLine($"where [AppraisalEmployeeSubEvaluationCode] in ({appEmpSubEvaluationCodes})");

                // Rows already loaded in the context keep their old status after this update.
                DapperDataLayer.Execute(ConnectionManager.BranchConnectionString, sb.ToString());
            }
            catch (Exception ex)
            {
                throw;
            }
        }
    }
}
