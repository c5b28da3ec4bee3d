/*
 * Wraps the AttendancePointVacations set of a caller-supplied PMSContext with staging-only add,
 * edit and remove plus untracked reads. Saving is left to whoever owns the context, so several
 * repository calls can be committed together by one SaveChanges.
 */
using DAL.PMS.ApplicationContext;
using DAL.PMS.Entities.Appraisal;
using DAL.PMS.IRepositories.Appraisal;
using Microsoft.EntityFrameworkCore;

namespace DAL.PMS.Repositories.Appraisal
{
    public class AttendancePointVacationRepo : IAttendancePointVacationRepo<AttendancePointVacation>
    {
        private PMSContext _context;
        public AttendancePointVacationRepo(PMSContext context)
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

        public void Add(AttendancePointVacation entity)
        {
            _context.AttendancePointVacations.Add(entity);
        }

        public IQueryable<AttendancePointVacation> GetAll()
        {
            // Returns a deferred, untracked query: further filters compose into the SQL, and
            // changes made to the returned objects are not saved unless they go through Edit.
            return _context.AttendancePointVacations.AsNoTracking().AsQueryable();
        }

        public AttendancePointVacation GetById(int code)
        {
            return _context.AttendancePointVacations.AsNoTracking().FirstOrDefault(x => x.AttendancePointVacationCode == code);
        }

        public void Edit(AttendancePointVacation entity)
        {
            // SingleOrDefault throws if more than one row shares the code and yields null if none
            // does, so the update expects exactly one matching row.
            var toBeUpdated = _context.AttendancePointVacations
                                .SingleOrDefault(c => c.AttendancePointVacationCode == entity.AttendancePointVacationCode);

            _context.Entry(toBeUpdated).CurrentValues.SetValues(entity);
        }

        public void Remove(AttendancePointVacation entity)
        {
            // Marks the row deleted in the context; the delete runs only on the next SaveChanges.
            _context.AttendancePointVacations.Remove(entity);
        }
    }
}
