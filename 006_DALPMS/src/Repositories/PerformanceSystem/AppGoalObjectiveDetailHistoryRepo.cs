/*
 * Stages history rows for appraisal goal objective details in the PMS context for insertion; it
 * reads and saves nothing itself, so the rows reach the database only when the caller saves that
 * same context.
 */
using DAL.PMS.ApplicationContext;
using DAL.PMS.Entities.PerformanceSystem;
using DAL.PMS.IRepositories.PerformanceSystem;

namespace DAL.PMS.Repositories.PerformanceSystem
{
    public class AppGoalObjectiveDetailHistoryRepo : IAppGoalObjectiveDetailHistoryRepo<AppraisalGoalObjectiveDetailHistory>, IDisposable
    {
        PMSContext _context;
        public AppGoalObjectiveDetailHistoryRepo(PMSContext context)
        {
            _context = context;
        }
        /// <summary>
        /// Disposing disposes the context passed to the constructor, so any other holder of that
        /// context loses it too; clearing the field makes later calls do nothing.
        /// </summary>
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
        public void Add(AppraisalGoalObjectiveDetailHistory entity)
        {
            _context.AppraisalGoalObjectiveDetailHistories.Add(entity);
        }
        public void AddRange(List<AppraisalGoalObjectiveDetailHistory> entities)
        {
            _context.AppraisalGoalObjectiveDetailHistories.AddRange(entities);
        }

    }
}
