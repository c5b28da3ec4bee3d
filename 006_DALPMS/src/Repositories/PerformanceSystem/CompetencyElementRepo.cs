/*
 * Stages create, update, delete and read operations for competency elements and their four link
 * collections (competencies, sections, positions, levels) on a PMSContext passed in at
 * construction. None of the methods saves; each only records changes in the context's change
 * tracker, so the caller must save the context afterwards. Edit and Remove delete the link rows
 * explicitly, and Edit then re-adds the incoming set, so links are replaced wholesale rather than
 * merged.
 */
using DAL.PMS.ApplicationContext;
using DAL.PMS.Entities.PerformanceSystem;
using DAL.PMS.IRepositories.PerformanceSystem;
using Microsoft.EntityFrameworkCore;

namespace DAL.PMS.Repositories.PerformanceSystem
{
    public class CompetencyElementRepo : ICompetencyElementRepo<CompetencyElement>,IDisposable
    {
        /// <summary>
        /// Set to null by Dispose, after which any other method throws a NullReferenceException.
        /// </summary>
        private PMSContext _context;
        public CompetencyElementRepo(PMSContext context)
        {
            _context = context;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Disposes the context handed to the constructor, so the repository ends its lifetime; a
        /// second call finds _context null and returns.
        /// </summary>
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

        public void Add(CompetencyElement entity)
        {
            _context.CompetencyElements.Add(entity);
        }

        public void Edit(CompetencyElement entity)
        {
            // Loads the stored row as a tracked entity matched on CompetencyElementCode; the
            // incoming entity serves only as the source of new values.
            var itemDetail = _context.CompetencyElements.SingleOrDefault(c => c.CompetencyElementCode == entity.CompetencyElementCode);
            _context.Entry(itemDetail).Reference(p => p.Audit).Load();
            // Copying the stored creation fields into the incoming audit before SetValues keeps
            // them from being overwritten by whatever the caller sent.
            entity.Audit.CreationDate = itemDetail.Audit.CreationDate;
            entity.Audit.CreatedBy = itemDetail.Audit.CreatedBy;
            // SetValues copies only scalar properties, so the link collections are handled by hand
            // below.
            _context.Entry(itemDetail).CurrentValues.SetValues(entity);
            _context.Entry(itemDetail.Audit).CurrentValues.SetValues(entity.Audit);


            // Existing links are marked deleted before the incoming ones are added, so an element
            // linked to sections A and B, edited to hold only C, ends with just C.
            if (itemDetail.CompetencyElementCompetencies.Any())
                _context.CompetencyElementCompetencies.RemoveRange(itemDetail.CompetencyElementCompetencies);

            if (itemDetail.CompetencyElementSections.Any())
                _context.CompetencyElementSections.RemoveRange(itemDetail.CompetencyElementSections);

            if (itemDetail.CompetencyElementPositions.Any())
                _context.CompetencyElementPositions.RemoveRange(itemDetail.CompetencyElementPositions);

            if (itemDetail.CompetencyElementLevels.Any())
                _context.CompetencyElementLevels.RemoveRange(itemDetail.CompetencyElementLevels);

            if (entity.CompetencyElementCompetencies.Any())
                _context.CompetencyElementCompetencies.AddRange(entity.CompetencyElementCompetencies);

            if (entity.CompetencyElementSections.Any())
                _context.CompetencyElementSections.AddRange(entity.CompetencyElementSections);

            if (entity.CompetencyElementPositions.Any())
                _context.CompetencyElementPositions.AddRange(entity.CompetencyElementPositions);

            if (entity.CompetencyElementLevels.Any())
                _context.CompetencyElementLevels.AddRange(entity.CompetencyElementLevels);

        }

        public IQueryable<CompetencyElement> GetAllQueryable()
        {
            return _context.CompetencyElements.AsQueryable();
        }

        public IEnumerable<CompetencyElement> GetAll()
        {
            return _context.CompetencyElements.ToList();
        }

        public IQueryable<CompetencyElement> GetAllSearch()
        {
            return _context.CompetencyElements.AsQueryable();
        }

        public CompetencyElement GetById(int competencyElementCode)
        {
            // No-tracking read with all four link collections; AsSplitQuery issues a separate SQL
            // query per collection instead of one joined result that repeats the parent row for
            // every combination.
            return _context.CompetencyElements.AsNoTracking().AsSplitQuery().Include(p => p.CompetencyElementCompetencies).Include(p => p.CompetencyElementLevels).Include(p => p.CompetencyElementSections).Include(p => p.CompetencyElementPositions).FirstOrDefault(x => x.CompetencyElementCode == competencyElementCode);
        }

        public void Remove(CompetencyElement entity)
        {
            // Link rows are removed before the parent; an entity read through GetById is
            // untracked, and Remove and RemoveRange attach it and mark it Deleted.
            if (entity.CompetencyElementCompetencies.Any())
                _context.CompetencyElementCompetencies.RemoveRange(entity.CompetencyElementCompetencies);

            if (entity.CompetencyElementSections.Any())
                _context.CompetencyElementSections.RemoveRange(entity.CompetencyElementSections);

            if (entity.CompetencyElementPositions.Any())
                _context.CompetencyElementPositions.RemoveRange(entity.CompetencyElementPositions);

            if (entity.CompetencyElementLevels.Any())
                _context.CompetencyElementLevels.RemoveRange(entity.CompetencyElementLevels);

            _context.CompetencyElements.Remove(entity);
        }

        public List<CompetencyElementSection> GetCompetencyElementSections(int? competencyElementCode)
        {
            return _context.CompetencyElementSections.AsNoTracking().Where(p => p.CompetencyElementCode == competencyElementCode).ToList();
        }
    }
}
