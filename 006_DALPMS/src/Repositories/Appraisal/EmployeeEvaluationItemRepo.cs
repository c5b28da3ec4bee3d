/*
 * Stages writes for employee evaluation items on a PMSContext and reads them without tracking. An
 * edit keeps the stored creation fields and takes every other value from the incoming item.
 * Nothing is saved until the context is, and Dispose releases the context.
 */
using DAL.PMS.ApplicationContext;
using DAL.PMS.Entities.Appraisal;
using DAL.PMS.IRepositories.Appraisal;
using Microsoft.EntityFrameworkCore;

namespace DAL.PMS.Repositories.Appraisal
{
    public class EmployeeEvaluationItemRepo : IEmployeeEvaluationItemRepo<EmployeeEvaluationItem>
    {
        private PMSContext _context;

        public EmployeeEvaluationItemRepo(PMSContext context)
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
        public void Add(EmployeeEvaluationItem entity)
        {
            _context.EmployeeEvaluationItems.Add(entity);
        }

        public IQueryable<EmployeeEvaluationItem> GetAll()
        {
            // Returns a deferred query that runs only when enumerated, so it needs a live context
            // at that point.
            return _context.EmployeeEvaluationItems.AsNoTracking().AsQueryable();
        }

        public EmployeeEvaluationItem GetById(int code)
        {
            return _context.EmployeeEvaluationItems.AsNoTracking().FirstOrDefault(x => x.EmployeeEvaluationItemCode == code);
        }

        public void Edit(EmployeeEvaluationItem entity)
        {
            var original = _context.EmployeeEvaluationItems.SingleOrDefault(c => c.EmployeeEvaluationItemCode == entity.EmployeeEvaluationItemCode);
            // The stored creation fields are copied onto the incoming item first, so SetValues
            // leaves those columns unchanged. This also changes the caller's object. If the code
            // is missing, original is null and this line throws.
            entity.CreationDate = original.CreationDate;
            entity.CreatedBy = original.CreatedBy;
            entity.CreationDateHijri = original.CreationDateHijri;
            _context.Entry(original).CurrentValues.SetValues(entity);
        }

        public void Remove(EmployeeEvaluationItem entity)
        {
            _context.EmployeeEvaluationItems.Remove(entity);
        }
    }
}
