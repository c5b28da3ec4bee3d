/*
 * Stores Curve rows together with their Curvedlevel children and keeps the levels in step with the
 * curve on add, edit and remove. Like the sibling repositories, it only stages changes in the
 * injected PMSContext and leaves saving to the caller. Reads return curves untracked.
 */
using DAL.PMS.ApplicationContext;
using DAL.PMS.Entities.Appraisal;
using DAL.PMS.IRepositories.Appraisal;
using Microsoft.EntityFrameworkCore;

namespace DAL.PMS.Repositories.Appraisal
{
    public class CurveRepo : ICurveRepo<Curve>
    {
        private PMSContext _context;
        public CurveRepo(PMSContext context)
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

            _context.Dispose();
            _context = null;           
        }

        public void Add(Curve entity)
        {
            // Levels and curve are staged together, so a single SaveChanges writes both.
            _context.Curvedlevels.AddRange(entity.Curvedlevels);
            _context.Curves.Add(entity);
        }

        public IQueryable<Curve> GetAll()
        {
            return _context.Curves.AsNoTracking().AsQueryable();
        }

        public Curve GetById(int code)
        {
            return _context.Curves.AsNoTracking().FirstOrDefault(x => x.CurveCode == code);
        }

        public void Edit(Curve entity)
        {
            var toBeUpdated = _context.Curves
                                .SingleOrDefault(c => c.CurveCode == entity.CurveCode);
            // The stored creation fields replace whatever the caller sent, so SetValues cannot
            // change who created the curve or when.
            entity.CreationDate = toBeUpdated.CreationDate;
            entity.CreatedBy = toBeUpdated.CreatedBy;

            // Replaces the level set wholesale: the levels reachable from the stored curve are
            // deleted and every incoming level is added, rather than matching them one by one.
            _context.Curvedlevels.RemoveRange(toBeUpdated.Curvedlevels);
            _context.Curvedlevels.AddRange(entity.Curvedlevels);

            _context.Entry(toBeUpdated).CurrentValues.SetValues(entity);
        }

        public void Remove(Curve entity)
        {
            // Only the levels present in entity.Curvedlevels are removed here, so the caller must
            // pass a curve whose levels are filled in.
            _context.Curvedlevels.RemoveRange(entity.Curvedlevels);
            _context.Curves.Remove(entity);
        }
    }
}
