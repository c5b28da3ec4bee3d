/*
 * Handles single Curvedlevel rows on their own, apart from CurveRepo, which adds and replaces
 * levels as part of a whole curve. All writes are staged in the injected PMSContext and are saved
 * by the caller.
 */
using DAL.PMS.ApplicationContext;
using DAL.PMS.Entities.Appraisal;
using DAL.PMS.IRepositories.Appraisal;
using Microsoft.EntityFrameworkCore;

namespace DAL.PMS.Repositories.Appraisal
{
    public class CurvedlevelRepo : ICurvedlevelRepo<Curvedlevel>
    {
        private PMSContext _context;
        public CurvedlevelRepo(PMSContext context)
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

            // This disposes the shared context, not just this repository.
            _context.Dispose();
            _context = null;
        }

        public void Add(Curvedlevel entity)
        {
            _context.Curvedlevels.Add(entity);
        }

        public IQueryable<Curvedlevel> GetAll()
        {
            return _context.Curvedlevels.AsNoTracking().AsQueryable();
        }

        public Curvedlevel GetById(int code)
        {
            // Returns null when no level has the code; the result is untracked.
            return _context.Curvedlevels.AsNoTracking().FirstOrDefault(x => x.CurvedlevelCode == code);
        }

        public void Edit(Curvedlevel entity)
        {
            var toBeUpdated = _context.Curvedlevels
                                .SingleOrDefault(c => c.CurvedlevelCode == entity.CurvedlevelCode);

            // Requires that exactly one stored level matches the code; its scalar columns are
            // overwritten with the incoming values.
            _context.Entry(toBeUpdated).CurrentValues.SetValues(entity);
        }

        public void Remove(Curvedlevel entity)
        {
            _context.Curvedlevels.Remove(entity);
        }
    }
}
