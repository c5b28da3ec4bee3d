/*
 * Stages inserts, updates and deletes of evaluation periods on a PMSContext, and reads them
 * without tracking. Writes wait until the context is saved. Dispose releases the context and
 * clears the field, so a repeated Dispose does nothing and other calls fail after it.
 */
using DAL.PMS.ApplicationContext;
using DAL.PMS.Entities.Appraisal;
using DAL.PMS.IRepositories.Appraisal;
using Microsoft.EntityFrameworkCore;

namespace DAL.PMS.Repositories.Appraisal
{
    public class EvaluationPeriodRepo : IEvaluationPeriodRepo<EvaluationPeriod>
    {
        private PMSContext _context;

        public EvaluationPeriodRepo(PMSContext context)
        {
            _context = context;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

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
        public void Add(EvaluationPeriod entity)
        {
            _context.EvaluationPeriods.Add(entity);
        }

        public IEnumerable<EvaluationPeriod> GetAll()
        {
            // Runs the query at once and returns a list of untracked rows.
            return _context.EvaluationPeriods.AsNoTracking().ToList();
        }

        public EvaluationPeriod GetById(int code)
        {
            return _context.EvaluationPeriods.AsNoTracking().FirstOrDefault(x => x.EvaluationPeriodCode == code);
        }

        public void Edit(EvaluationPeriod entity)
        {
            // This is a tracked lookup. SetValues then copies every scalar value from entity, so
            // fields the caller left at their defaults overwrite the stored ones. If nothing
            // matches, original is null and the Entry call throws.
            var original = _context.EvaluationPeriods.SingleOrDefault(c => c.EvaluationPeriodCode == entity.EvaluationPeriodCode);
            _context.Entry(original).CurrentValues.SetValues(entity);
        }

        public void Remove(EvaluationPeriod entity)
        {
            _context.EvaluationPeriods.Remove(entity);
        }
    }
}
