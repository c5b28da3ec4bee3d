/*
 * Reads the penalties list through the shared PMS context without tracking, and disposes that
 * context when the repository is disposed.
 */
using DAL.PMS.ApplicationContext;
using DAL.PMS.Entities;
using DAL.PMS.IRepositories;
using Microsoft.EntityFrameworkCore;

namespace DAL.PMS.Repositories
{
    public class PenaltiesListRepo : GenericReadRepository<PenaltiesList>, IPenaltiesListRepo
    {
        private PMSContext _context;

        public PenaltiesListRepo(PMSContext context) : base(context)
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
            // Disposing the repository also disposes the context it was handed, which other
            // holders of that context use too. The null check turns a second Dispose into a no-op.
            if (!disposing || _context is null)
                return;

            _context.Dispose();
            _context = null;
        }

        public List<PenaltiesList> GetPenalitiesList() => _context.PenaltiesList.AsNoTracking().ToList();
    }
}
