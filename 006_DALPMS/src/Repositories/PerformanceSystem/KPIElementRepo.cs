/*
 * Persists KPI elements through a PMSContext, keeping each element's department and user-type link
 * rows in step with it. Reads return untracked entities, and GetById also loads both link
 * collections. Add, Edit and Remove only stage changes in the context and nothing here saves, so
 * the caller must save the context afterwards. Edit replaces the stored link rows with the
 * incoming ones and keeps the original creation audit. Dispose disposes the context passed to the
 * constructor, which ends it for any other code holding it.
 */
using DAL.PMS.ApplicationContext;
using DAL.PMS.Entities.PerformanceSystem;
using DAL.PMS.IRepositories.PerformanceSystem;
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DAL.PMS.Repositories.PerformanceSystem
{
    public class KPIElementRepo : IKPIElementRepo<KPIElement>, IDisposable
    {
        private PMSContext _context = null;
        public KPIElementRepo(PMSContext context)
        {
            _context = context;
        }
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Setting the field to null makes a second Dispose call return early instead of disposing
        /// the context twice.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposing) return;
            if (_context == null) return;
            _context.Dispose();
            _context = null;
        }
        public void Add(KPIElement entity)
        {
            _context.KPIElements.Add(entity);
        }

        public void Edit(KPIElement entity)
        {
            // The tracked stored row is the target the incoming values are copied into, so an
            // element with this code must already exist. SingleOrDefault throws if several rows
            // share the code.
            KPIElement usersForUpd = _context.KPIElements.SingleOrDefault(c => c.KPIElementCode == entity.KPIElementCode);
            _context.Entry(usersForUpd).Reference(p => p.Audit).Load();
            // Copies the stored creation fields onto the incoming audit, so the SetValues calls
            // below keep the original creator and date rather than whatever the caller sent.
            entity.Audit.CreationDate = usersForUpd.Audit.CreationDate;
            entity.Audit.CreatedBy = usersForUpd.Audit.CreatedBy;
            _context.Entry(usersForUpd).CurrentValues.SetValues(entity);
            _context.Entry(usersForUpd.Audit).CurrentValues.SetValues(entity.Audit);

            // Stored link rows are removed before the incoming ones are added, so the new sets
            // replace the old ones instead of merging with them.
            if (usersForUpd.KPIElementDepartments != null && usersForUpd.KPIElementDepartments.Any())
            {
                _context.KPIElementDepartments.RemoveRange(usersForUpd.KPIElementDepartments);
            }
            if (usersForUpd.KPIElementUserType != null && usersForUpd.KPIElementUserType.Any())
            {
                _context.KPIElementUserTypes.RemoveRange(usersForUpd.KPIElementUserType);
            }

            if (entity.KPIElementDepartments != null && entity.KPIElementDepartments.Any())
            {
                _context.KPIElementDepartments.AddRange(entity.KPIElementDepartments);
            }
            if (entity.KPIElementUserType != null && entity.KPIElementUserType.Any())
            {
                _context.KPIElementUserTypes.AddRange(entity.KPIElementUserType);
            }

        }


        public IQueryable<KPIElement> GetAllQueryable()
        {
            return _context.KPIElements.AsNoTracking().AsQueryable();
        }
        public IEnumerable<KPIElement> GetAll()
        {
            return _context.KPIElements.AsNoTracking()
                .ToList();
        }

        public IQueryable<KPIElement> GetAllSearch()
        {
            return _context.KPIElements.AsNoTracking().AsQueryable();
        }
        public KPIElement GetById(int id)
        {
            return _context.KPIElements.AsNoTracking()
             .Include(p => p.KPIElementUserType)
            .Include(p => p.KPIElementDepartments).FirstOrDefault(x => x.KPIElementCode == id);
        }

        /// <summary>
        /// Only the link rows present on the passed entity are removed. An entity loaded without
        /// its collections, for example from GetAllQueryable, stages no link deletions.
        /// </summary>
        public void Remove(KPIElement entity)
        {
            if (entity.KPIElementUserType != null && entity.KPIElementUserType.Any())
                _context.KPIElementUserTypes.RemoveRange(entity.KPIElementUserType);

            if (entity.KPIElementDepartments != null && entity.KPIElementDepartments.Any())
                _context.KPIElementDepartments.RemoveRange(entity.KPIElementDepartments);

            _context.KPIElements.Remove(entity);
        }
    }

}
