/*
 * Stages adds, updates and deletes of SectionRelationship rows on an injected PMSContext. Deletes
 * can target one entity or every row matching a predicate. Reads are untracked. Changes wait for
 * the caller to save the context.
 */
using DAL.PMS.ApplicationContext;
using DAL.PMS.Entities.Appraisal;
using DAL.PMS.IRepositories.Appraisal;

using System.Linq;
using System.Linq.Expressions;
using Microsoft.EntityFrameworkCore;
using System.Data;
using Dapper;
using Microsoft.Data.SqlClient;

namespace DAL.PMS.Repositories.Appraisal
{
    public class SectionRelationshipRepo : ISectionRelationshipRepo<SectionRelationship>
    {
        private PMSContext _context;

        public SectionRelationshipRepo(PMSContext context)
        {
            _context = context;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Returns early unless disposing, and does nothing more once the context field is null.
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
        public void Add(SectionRelationship entity)
        {
            _context.SectionRelationships.Add(entity);
        }

        /// <summary>
        /// Deferred and untracked: the caller may add filters before it executes.
        /// </summary>
        public IQueryable<SectionRelationship> GetAll()
        {
            return _context.SectionRelationships
                .AsNoTracking()
                .AsQueryable();
        }

        public SectionRelationship GetById(int code)
        {
            return _context.SectionRelationships
                .AsNoTracking()
                .FirstOrDefault(x => x.SectionRelationshipCode == code);
        }

        /// <summary>
        /// Runs on enumeration, with the codes turned into an IN condition. An empty list matches
        /// nothing.
        /// </summary>
        public IEnumerable<SectionRelationship> GetByIds(List<int> codes)
        {
            return _context.SectionRelationships
                .AsNoTracking()
                .Where(x => codes.Contains(x.SectionRelationshipCode));
        }

        public void Edit(SectionRelationship entity)
        {
            // No creation fields are carried over here, so SetValues writes every scalar property
            // of the incoming entity, creation details included, onto the tracked stored row.
            SectionRelationship newEntity = _context.SectionRelationships.SingleOrDefault(c => c.SectionRelationshipCode == entity.SectionRelationshipCode);
            _context.Entry(newEntity).CurrentValues.SetValues(entity);
        }

        public void Remove(SectionRelationship entity)
        {
            _context.SectionRelationships.Remove(entity);
        }

        /// <summary>
        /// Loads the rows matching the predicate tracked and marks each one deleted. The deletes
        /// happen on the next save.
        /// </summary>
        public void Remove(Expression<Func<SectionRelationship, bool>> predicate)
        {
            var entities = _context.SectionRelationships.Where(predicate);

            _context.SectionRelationships.RemoveRange(entities);
        }

        /// <summary>
        /// Every entity in the list is staged for insert; an empty list changes nothing.
        /// </summary>
        public void Add(IList<SectionRelationship> entities)
        {
            _context.SectionRelationships.AddRange(entities);
        }
    }
}
