/*
 * Stages writes for an AppraisalElement together with its five child collections (categories,
 * sections, levels, positions and employees) on an injected PMSContext. Add, Edit and Remove each
 * touch the element and every one of those collections in the same call, so one save applies them
 * together. Reads return untracked data. Edit replaces children wholesale rather than matching
 * them one by one.
 */
using DAL.PMS.ApplicationContext;
using DAL.PMS.Entities.Appraisal;
using DAL.PMS.IRepositories.Appraisal;
using Microsoft.EntityFrameworkCore;
using System.Linq.Expressions;

namespace DAL.PMS.Repositories.Appraisal
{
    public class AppraisalElementRepo : IAppraisalElementRepo<AppraisalElement>
    {
        private PMSContext _context;

        public AppraisalElementRepo(PMSContext context)
        {
            _context = context;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Returns early when not called from Dispose, or when the context was already released and
        /// the field set to null.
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
        public void Add(AppraisalElement entity)
        {
            // Each child collection is added to its own set before the element itself. All of
            // these inserts are pending until the caller saves.
            _context.AppraisalElementCategories.AddRange(entity.AppraisalElementCategories);
            _context.AppraisalElementSections.AddRange(entity.AppraisalElementSections);
            _context.AppraisalElementLevels.AddRange(entity.AppraisalElementLevels);
            _context.AppraisalElementPositions.AddRange(entity.AppraisalElementPositions);
            _context.AppraisalElementEmployees.AddRange(entity.AppraisalElementEmployees);
            _context.AppraisalElements.Add(entity);
        }

        /// <summary>
        /// Deferred and untracked: the caller can compose filters before the query runs.
        /// </summary>
        public IQueryable<AppraisalElement> GetAll()
        {
            return _context.AppraisalElements
                .AsNoTracking()
                .AsQueryable();
        }

        /// <summary>
        /// Returns null when no element has the code.
        /// </summary>
        public AppraisalElement GetById(int code)
        {
            return _context.AppraisalElements
                .AsNoTracking()
                .FirstOrDefault(x => x.AppraisalElementCode == code);
        }

        public void Edit(AppraisalElement entity)
        {
            // Reads the stored element tracked, so its values and collections can be replaced in
            // place.
            AppraisalElement existingElement = _context.AppraisalElements.SingleOrDefault(c => c.AppraisalElementCode == entity.AppraisalElementCode);
            // SetValues at the end copies every scalar property. Putting the stored creation
            // values onto the incoming entity first keeps them from being overwritten; for
            // example, a CreatedBy left empty by the caller stays as stored.
            entity.CreationDate = existingElement.CreationDate;
            entity.CreatedBy = existingElement.CreatedBy;
            entity.CreationDateHijri = existingElement.CreationDateHijri;

            // For each collection, the children the stored element holds are marked deleted and
            // the incoming ones added. An unchanged child is therefore deleted and re-inserted
            // rather than kept.
            _context.AppraisalElementCategories.RemoveRange(existingElement.AppraisalElementCategories);
            _context.AppraisalElementCategories.AddRange(entity.AppraisalElementCategories);

            _context.AppraisalElementSections.RemoveRange(existingElement.AppraisalElementSections);
            _context.AppraisalElementSections.AddRange(entity.AppraisalElementSections);

            _context.AppraisalElementLevels.RemoveRange(existingElement.AppraisalElementLevels);
            _context.AppraisalElementLevels.AddRange(entity.AppraisalElementLevels);

            _context.AppraisalElementPositions.RemoveRange(existingElement.AppraisalElementPositions);
            _context.AppraisalElementPositions.AddRange(entity.AppraisalElementPositions);

            _context.AppraisalElementEmployees.RemoveRange(existingElement.AppraisalElementEmployees);
            _context.AppraisalElementEmployees.AddRange(entity.AppraisalElementEmployees);

            // Runs last, after the creation fields were copied, so the stored row keeps its
            // original creation details.
            _context.Entry(existingElement).CurrentValues.SetValues(entity);
        }

        public void Remove(AppraisalElement entity)
        {
            // Only children present in the passed entity's collections are marked deleted, along
            // with the element.
            _context.AppraisalElementCategories.RemoveRange(entity.AppraisalElementCategories);
            _context.AppraisalElementSections.RemoveRange(entity.AppraisalElementSections);
            _context.AppraisalElementLevels.RemoveRange(entity.AppraisalElementLevels);
            _context.AppraisalElementPositions.RemoveRange(entity.AppraisalElementPositions);
            _context.AppraisalElementEmployees.RemoveRange(entity.AppraisalElementEmployees);
            _context.AppraisalElements.Remove(entity);
        }
    }
}
