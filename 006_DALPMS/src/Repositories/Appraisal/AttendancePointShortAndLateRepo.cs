/*
 * Gives add, read, edit and remove access to AttendancePointShortAndLate rows through a PMSContext
 * supplied by the caller. Add, Edit and Remove only stage changes in that context, and nothing
 * here saves them, so the caller must call SaveChanges on the same context. Reads return untracked
 * objects, while Edit loads a tracked row and copies values onto it.
 */
using DAL.PMS.ApplicationContext;
using DAL.PMS.Entities.Appraisal;
using DAL.PMS.IRepositories.Appraisal;
using Microsoft.EntityFrameworkCore;

namespace DAL.PMS.Repositories.Appraisal
{
    public class AttendancePointShortAndLateRepo : IAttendancePointShortAndLateRepo<AttendancePointShortAndLate>
    {
        private PMSContext _context;
        public AttendancePointShortAndLateRepo(PMSContext context)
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
            // Disposes the injected context itself, so anything else sharing that context loses it
            // too; nulling the field makes a repeated Dispose return early.
            _context.Dispose();
            _context = null;
        }

        public void Add(AttendancePointShortAndLate entity)
        {
            _context.AttendancePointShortAndLate.Add(entity);
        }

        public IQueryable<AttendancePointShortAndLate> GetAll()
        {
            return _context.AttendancePointShortAndLate.AsNoTracking().AsQueryable();
        }

        public AttendancePointShortAndLate GetById(int code)
        {
            return _context.AttendancePointShortAndLate.AsNoTracking().FirstOrDefault(x => x.AttendancePointShortAndLateCode == code);
        }

        public void Edit(AttendancePointShortAndLate entity)
        {
            var toBeUpdated = _context.AttendancePointShortAndLate
                                .SingleOrDefault(c => c.AttendancePointShortAndLateCode == entity.AttendancePointShortAndLateCode);

            // SetValues copies the scalar values of entity onto the tracked row, and only the
            // columns that differ are marked modified; a code with no row leaves toBeUpdated null,
            // and Entry then throws.
            _context.Entry(toBeUpdated).CurrentValues.SetValues(entity);
        }

        public void Remove(AttendancePointShortAndLate entity)
        {
            _context.AttendancePointShortAndLate.Remove(entity);
        }
    }
}
