/*
 * Stages inserts, updates and deletes of department evaluation category rows on a PMSContext, and
 * reads those rows without tracking. No method here saves, so Add, Edit and Remove take effect
 * only when the context is saved. Dispose releases that same context, and the other methods fail
 * after it.
 */
using DAL.PMS.ApplicationContext;
using DAL.PMS.Entities.Appraisal;
using DAL.PMS.IRepositories.Appraisal;
using Microsoft.EntityFrameworkCore;

namespace DAL.PMS.Repositories.Appraisal
{
    public class DepartmentEvaluationCategoryRepo : IDepartmentEvaluationCategoryRepo<DepartmentEvaluationCategory>
    {
        /// <summary>
        /// Dispose sets this to null, so a second Dispose returns early and any later call throws.
        /// </summary>
        private PMSContext _context;

        public DepartmentEvaluationCategoryRepo(PMSContext context)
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
        public void Add(DepartmentEvaluationCategory entity)
        {
            _context.DepartmentEvaluationCategories.Add(entity);
        }

        public IEnumerable<DepartmentEvaluationCategory> GetAll()
        {
            // Runs the query at once and returns a list of untracked rows.
            return _context.DepartmentEvaluationCategories.AsNoTracking().ToList();
        }

        public DepartmentEvaluationCategory GetById(int code)
        {
            return _context.DepartmentEvaluationCategories.AsNoTracking().FirstOrDefault(x => x.DepartmentEvaluationCategoryCode == code);
        }

        public void Edit(DepartmentEvaluationCategory entity)
        {
            // This lookup is tracked, so SetValues below marks only the changed columns as
            // modified. If no row has the code, original is null and the Entry call throws; more
            // than one match makes SingleOrDefault throw.
            var original = _context.DepartmentEvaluationCategories.SingleOrDefault(c => c.DepartmentEvaluationCategoryCode == entity.DepartmentEvaluationCategoryCode);
            _context.Entry(original).CurrentValues.SetValues(entity);
        }

        public void Remove(DepartmentEvaluationCategory entity)
        {
            // If the entity is not tracked, Remove attaches it and marks it Deleted, and its key
            // is what selects the row.
            _context.DepartmentEvaluationCategories.Remove(entity);
        }
    }
}
