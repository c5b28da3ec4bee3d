/*
 * Stages adds, updates and deletes of AppraisalElementCategory rows on an injected PMSContext and
 * exposes untracked reads. Changes reach the database only when the caller saves the context,
 * since no method here calls SaveChanges.
 */
using DAL.PMS.ApplicationContext;
using DAL.PMS.Entities.Appraisal;
using DAL.PMS.IRepositories.Appraisal;

using System.Linq;
using System.Linq.Expressions;
using Microsoft.EntityFrameworkCore;
using Dapper;
using Microsoft.Data.SqlClient;

namespace DAL.PMS.Repositories.Appraisal
{
    public class AppraisalElementCategoryRepo : IAppraisalElementCategoryRepo<AppraisalElementCategory>
    {
        private PMSContext _context;

        public AppraisalElementCategoryRepo(PMSContext context)
        {
            _context = context;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Returns early when called without disposing, or when an earlier call already released
        /// the context and set the field to null.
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
        public void Add(AppraisalElementCategory entity)
        {
            _context.AppraisalElementCategories.Add(entity);
        }

        /// <summary>
        /// Returns a deferred, untracked query. No SQL runs until the caller enumerates it, so
        /// filters the caller adds are translated into that one query.
        /// </summary>
        public IQueryable<AppraisalElementCategory> GetAll()
        {
            return _context.AppraisalElementCategories
                .AsNoTracking()
                .AsQueryable();
        }

        public AppraisalElementCategory GetById(int code)
        {
            // The result is untracked and is null when no row has the code.
            return _context.AppraisalElementCategories.AsNoTracking().FirstOrDefault(x => x.AppraisalElementCategoryCode == code);
        }

        public void Edit(AppraisalElementCategory entity)
        {
            // Copies the incoming values onto the tracked stored row, so the incoming object
            // itself never becomes tracked.
            AppraisalElementCategory newEntity = _context.AppraisalElementCategories.SingleOrDefault(c => c.AppraisalElementCategoryCode == entity.AppraisalElementCategoryCode);
            _context.Entry(newEntity).CurrentValues.SetValues(entity);
        }

        public void Remove(AppraisalElementCategory entity)
        {
            // An untracked entity, such as one from GetById, is attached here and marked deleted.
            _context.AppraisalElementCategories.Remove(entity);
        }
    }
}
