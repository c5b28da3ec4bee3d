/*
 * Provides staging-only add, edit and remove plus untracked reads for
 * DepartmentAppraisalElementDetail rows in a caller-supplied PMSContext. These rows are also
 * replaced in bulk by DepartmentAppraisalElementRepo when an element is reassigned, so both
 * repositories may write the same table through one context before it is saved.
 */
using DAL.PMS.ApplicationContext;
using DAL.PMS.Entities.Appraisal;
using DAL.PMS.IRepositories.Appraisal;
using Microsoft.EntityFrameworkCore;

namespace DAL.PMS.Repositories.Appraisal
{
    public class DepartmentAppraisalElementDetailRepo : IDepartmentAppraisalElementDetailRepo<DepartmentAppraisalElementDetail>
    {
        private PMSContext _context;
        public DepartmentAppraisalElementDetailRepo(PMSContext context)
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
                return;

            if (_context == null)
                return;

            // Disposing the repository disposes the injected context; later calls on this instance
            // would find _context null.
            _context.Dispose();
            _context = null;
        }

        public void Add(DepartmentAppraisalElementDetail entity)
        {
            _context.DepartmentAppraisalElementDetails.Add(entity);
        }

        public IQueryable<DepartmentAppraisalElementDetail> GetAll()
        {
            return _context.DepartmentAppraisalElementDetails.AsNoTracking().AsQueryable();
        }

        public DepartmentAppraisalElementDetail GetById(int code)
        {
            // Untracked single lookup; it returns null for an unknown code instead of throwing.
            return _context.DepartmentAppraisalElementDetails.AsNoTracking().FirstOrDefault(x => x.DepartmentAppraisalElementDetailCode == code);
        }

        public void Edit(DepartmentAppraisalElementDetail entity)
        {
            var toBeUpdated = _context.DepartmentAppraisalElementDetails.SingleOrDefault(c => c.DepartmentAppraisalElementDetailCode == entity.DepartmentAppraisalElementDetailCode);
            
            // Unlike the element and curve edits, no creation fields are preserved here, so
            // whatever the caller sends for them is written as is.
            _context.Entry(toBeUpdated).CurrentValues.SetValues(entity);
        }

        public void Remove(DepartmentAppraisalElementDetail entity)
        {
            _context.DepartmentAppraisalElementDetails.Remove(entity);
        }

    }
}
