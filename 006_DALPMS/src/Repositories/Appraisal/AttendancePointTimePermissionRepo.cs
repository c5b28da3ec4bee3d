/*
 * Stages inserts, updates and deletes of AttendancePointTimePermission rows in a caller-supplied
 * PMSContext and serves untracked reads from it. None of the methods saves, so changes are written
 * only when the owner of the context calls SaveChanges. Edit works on a freshly loaded tracked row
 * rather than attaching the incoming object.
 */
using DAL.PMS.ApplicationContext;
using DAL.PMS.Entities.Appraisal;
using DAL.PMS.IRepositories.Appraisal;
using Microsoft.EntityFrameworkCore;

namespace DAL.PMS.Repositories.Appraisal
{
    public class AttendancePointTimePermissionRepo : IAttendancePointTimePermissionRepo<AttendancePointTimePermission>
    {
        private PMSContext _context;
        public AttendancePointTimePermissionRepo(PMSContext context)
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
            // Disposes the context that was passed in, not a private copy; the null check and
            // reset keep a second Dispose from disposing it twice.
            _context.Dispose();
            _context = null;
        }

        public void Add(AttendancePointTimePermission entity)
        {
            _context.AttendancePointTimePermissions.Add(entity);
        }

        public IQueryable<AttendancePointTimePermission> GetAll()
        {
            return _context.AttendancePointTimePermissions.AsNoTracking().AsQueryable();
        }

        public AttendancePointTimePermission GetById(int code)
        {
            // Untracked lookup that returns null when no row has the code; an object fetched here
            // can still be passed to Remove, which attaches it and marks it deleted.
            return _context.AttendancePointTimePermissions.AsNoTracking().FirstOrDefault(x => x.AttendancePointTimePermissionCode == code);
        }

        public void Edit(AttendancePointTimePermission entity)
        {
            var toBeUpdated = _context.AttendancePointTimePermissions
                                .SingleOrDefault(c => c.AttendancePointTimePermissionCode == entity.AttendancePointTimePermissionCode);

            // The incoming entity stays untracked; its scalar values overwrite the loaded row, so
            // navigation collections on it are ignored.
            _context.Entry(toBeUpdated).CurrentValues.SetValues(entity);
        }

        public void Remove(AttendancePointTimePermission entity)
        {
            _context.AttendancePointTimePermissions.Remove(entity);
        }
    }
}
