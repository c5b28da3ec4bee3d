/*
 * Stages adds, updates and deletes of DepartmentRelationship rows on an injected PMSContext.
 * Deletes can be done one at a time, by department code or by any predicate. Reads are untracked.
 * Nothing is written until the caller saves the context.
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
    public class DepartmentRelationshipRepo : IDepartmentRelationshipRepo<DepartmentRelationship>
    {
        private PMSContext _context;

        public DepartmentRelationshipRepo(PMSContext context)
        {
            _context = context;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Returns early unless disposing, and does nothing once the context field has been
        /// cleared.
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
        public void Add(DepartmentRelationship entity)
        {
            _context.DepartmentRelationships.Add(entity);
        }

        /// <summary>
        /// Returns a deferred, untracked query; it runs only when enumerated.
        /// </summary>
        public IQueryable<DepartmentRelationship> GetAll()
        {
            return _context.DepartmentRelationships
                .AsNoTracking()
                .AsQueryable();
        }

        public DepartmentRelationship GetById(int code)
        {
            return _context.DepartmentRelationships
                .AsNoTracking()
                .FirstOrDefault(x => x.DepartmentRelationshipCode == code);
        }

        /// <summary>
        /// The query stays deferred behind IEnumerable and runs on enumeration, with the list
        /// turned into an IN condition. An empty list yields no rows.
        /// </summary>
        public IEnumerable<DepartmentRelationship> GetByIds(List<int> codes)
        {
            return _context.DepartmentRelationships
                .AsNoTracking()
                .Where(x => codes.Contains(x.DepartmentRelationshipCode));
        }

        public void Edit(DepartmentRelationship entity)
        {
            // The stored row is read tracked; its creation details are carried over to the
            // incoming entity before the values are copied onto the stored row.
            DepartmentRelationship? existing = _context.DepartmentRelationships.SingleOrDefault(c => c.DepartmentRelationshipCode == entity.DepartmentRelationshipCode);
            // Without these three assignments, SetValues would replace the stored creation details
            // with whatever the incoming entity carries.
            entity.CreationDate = existing.CreationDate;
            entity.CreatedBy = existing.CreatedBy;
            entity.CreationDateHijri = existing.CreationDateHijri;
            _context.Entry(existing).CurrentValues.SetValues(entity);
        }

        public void Remove(DepartmentRelationship entity)
        {
            _context.DepartmentRelationships.Remove(entity);
        }

        /// <summary>
        /// Matches the department on either side of a relationship. For department D1, both the row
        /// (D1, X) and the row (X, D1) are deleted.
        /// </summary>
        public void Remove(string departmentCode)
        {
            IQueryable<DepartmentRelationship> relationships = _context.DepartmentRelationships
                .Where(p => p.DepartmentCode == departmentCode || p.RelatedDepartmentCode == departmentCode);

            // RemoveRange enumerates the query, loading matching rows tracked, and marks each one
            // deleted. No match means nothing changes.
            _context.DepartmentRelationships.RemoveRange(relationships);
        }

        /// <summary>
        /// Any predicate EF can translate to SQL works. Matching rows are loaded, then marked
        /// deleted until the next save.
        /// </summary>
        public void Remove(Expression<Func<DepartmentRelationship, bool>> predicate)
        {
            IQueryable<DepartmentRelationship> entities = _context.DepartmentRelationships.Where(predicate);

            _context.DepartmentRelationships.RemoveRange(entities);
        }

        /// <summary>
        /// Stages inserts for every entity in the list. An empty list stages nothing.
        /// </summary>
        public void Add(IList<DepartmentRelationship> entities)
        {
            _context.DepartmentRelationships.AddRange(entities);
        }
    }
}
