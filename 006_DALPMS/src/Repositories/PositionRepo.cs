/*
 * Finds the positions held by employees in the given sections, reading through the PMS context,
 * which it disposes along with the repository.
 */
using DAL.PMS.ApplicationContext;
using DAL.PMS.IRepositories;
using Microsoft.EntityFrameworkCore;
using SharedKernel.Global.Entities;

namespace DAL.PMS.Repositories
{
    public class PositionRepo : GenericReadRepository<Position>, IPositionRepo
    {
        private PMSContext _context;

        public PositionRepo(PMSContext context) : base(context)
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
            if (!disposing || _context is null)
                return;

            _context.Dispose();
            _context = null;
        }

        public List<Position> GetPositionsBySections(List<string> sectionCodes)
        {
            // This query is not run here. It stays an IQueryable and becomes a subquery of the
            // final statement, so one round trip returns each matching position once even when
            // many employees hold it. An empty section list gives an empty result.
            var positionCodes = _context.Employees.AsNoTracking()
                .Where(p => sectionCodes.Contains(p.SectionCode))
                .Select(p => p.PositionCode);
            return _context.Positions.AsNoTracking().Where(p => positionCodes.Contains(p.PositionCode)).ToList();
        }
    }
}
