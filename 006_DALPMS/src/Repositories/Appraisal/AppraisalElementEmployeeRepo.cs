/*
 * Stages adds, updates and deletes of AppraisalElementEmployee rows on an injected PMSContext.
 * Both reads are untracked. Writes stay pending until the caller saves the context.
 */
using DAL.PMS.ApplicationContext;
using DAL.PMS.Entities.Appraisal;
using DAL.PMS.IRepositories.Appraisal;
using Microsoft.EntityFrameworkCore;
using System.Linq.Expressions;

namespace DAL.PMS.Repositories.Appraisal
{
    public class AppraisalElementEmployeeRepo : IAppraisalElementEmployeeRepo<AppraisalElementEmployee>
    {
        private PMSContext _context;

        public AppraisalElementEmployeeRepo(PMSContext context)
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
        public void Add(AppraisalElementEmployee entity)
        {
            _context.AppraisalElementEmployees.Add(entity);
        }

        /// <summary>
        /// Runs the query at once and returns untracked entities, so editing them changes nothing
        /// in the context.
        /// </summary>
        public IEnumerable<AppraisalElementEmployee> GetAll()
        {
            return _context.AppraisalElementEmployees
                .AsNoTracking()
                .ToList();
        }

        public AppraisalElementEmployee? GetById(int code)
        {
            // Returns the first row with the matching code, or null when there is none.
            return _context.AppraisalElementEmployees
                .AsNoTracking()
                .FirstOrDefault(x => x.AppraisalElementEmployeeCode == code);
        }

        public void Edit(AppraisalElementEmployee entity)
        {
            // The tracked stored row receives the incoming values through SetValues. EF then
            // records only the properties that actually changed.
            AppraisalElementEmployee? newEntity = _context.AppraisalElementEmployees.SingleOrDefault(c => c.AppraisalElementEmployeeCode == entity.AppraisalElementEmployeeCode);
            _context.Entry(newEntity).CurrentValues.SetValues(entity);
        }

        public void Remove(AppraisalElementEmployee entity)
        {
            // Marks the entity deleted; an untracked instance is attached first, and the row goes
            // on the next save.
            _context.AppraisalElementEmployees.Remove(entity);
        }
    }
}
