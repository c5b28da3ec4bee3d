/*
 * Stages writes for department evaluations and their category rows on a PMSContext, and reads
 * evaluations without tracking. A new evaluation is added together with its categories. An edit
 * replaces the stored categories with the incoming ones and updates only the three modification
 * fields on the parent. Nothing is saved here, and Dispose releases the context.
 */
using DAL.PMS.ApplicationContext;
using DAL.PMS.Entities.Appraisal;
using DAL.PMS.IRepositories.Appraisal;
using Microsoft.EntityFrameworkCore;

namespace DAL.PMS.Repositories.Appraisal
{
    public class DepartmentEvaluationRepo : IDepartmentEvaluationRepo<DepartmentEvaluation>
    {
        private PMSContext _context;

        public DepartmentEvaluationRepo(PMSContext context)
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
        public void Add(DepartmentEvaluation entity)
        {
            // Marks each child category as Added along with its parent evaluation.
            _context.DepartmentEvaluationCategories.AddRange(entity.DepartmentEvaluationCategories);
            _context.DepartmentEvaluations.Add(entity);
        }

        public IQueryable<DepartmentEvaluation> GetAll()
        {
            // Returns a deferred query that runs only when enumerated, so the context must still
            // be alive then.
            return _context.DepartmentEvaluations.AsNoTracking().AsQueryable();
        }

        public DepartmentEvaluation GetById(int code)
        {
            return _context.DepartmentEvaluations.AsNoTracking().FirstOrDefault(x => x.DepartmentEvaluationCode == code);
        }

        public void Edit(DepartmentEvaluation entity)
        {
            var original = _context.DepartmentEvaluations.SingleOrDefault(c => c.DepartmentEvaluationCode == entity.DepartmentEvaluationCode)!;
            // Categories are replaced, not merged: each category in the stored evaluation's
            // collection is marked deleted and each incoming one is added. For example, two old
            // and three new categories give two deletes and three inserts.
            _context.DepartmentEvaluationCategories.RemoveRange(original.DepartmentEvaluationCategories);
            _context.DepartmentEvaluationCategories.AddRange(entity.DepartmentEvaluationCategories);

            // Only these three values are copied onto the stored evaluation; the parent's other
            // columns keep their stored values.
            original.ModifiedBy = entity.ModifiedBy;
            original.ModificationDate = entity.ModificationDate;
            original.ModificationDateHijri = entity.ModificationDateHijri;

            _context.DepartmentEvaluations.Attach(original);
            // Setting IsModified puts these three columns in the UPDATE even when their values did
            // not change.
            _context.Entry(original).Property(x => x.ModifiedBy).IsModified = true;
            _context.Entry(original).Property(x => x.ModificationDate).IsModified = true;
            _context.Entry(original).Property(x => x.ModificationDateHijri).IsModified = true;
        }

        public void Remove(DepartmentEvaluation entity)
        {
            _context.DepartmentEvaluations.Remove(entity);
        }
    }
}
