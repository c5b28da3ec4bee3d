/*
 * Persists objectives through a PMSContext in the same way KPIElementRepo handles KPI elements,
 * but with a single department link collection. Queries are untracked, and GetById includes
 * ObjectiveDepartments. Add, Edit and Remove only stage changes, so the caller must save the
 * context. Dispose also disposes the context given to the constructor.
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
    public class ObjectiveRepo : IObjectiveRepo<Objective>, IDisposable
    {

        private PMSContext _context = null;
        public ObjectiveRepo(PMSContext context)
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
            if (!disposing) return;
            if (_context == null) return;
            _context.Dispose();
            _context = null;
        }
        public void Add(Objective entity)
        {
            _context.Objectives.Add(entity);
        }

        public void Edit(Objective entity)
        {
            // The tracked stored row is the target the incoming values are copied into, so an
            // objective with this code must already exist.
            Objective usersForUpd = _context.Objectives.SingleOrDefault(c => c.ObjectiveCode == entity.ObjectiveCode);
            _context.Entry(usersForUpd).Reference(p => p.Audit).Load();
            // Keeping the stored creation date and creator means an edit cannot change who created
            // the objective or when.
            entity.Audit.CreationDate = usersForUpd.Audit.CreationDate;
            entity.Audit.CreatedBy = usersForUpd.Audit.CreatedBy;
            _context.Entry(usersForUpd).CurrentValues.SetValues(entity);
            _context.Entry(usersForUpd.Audit).CurrentValues.SetValues(entity.Audit);

            // Removing the stored department links before adding the incoming ones makes the
            // incoming set replace the old one. A null or empty incoming set leaves the objective
            // with no links.
            if (usersForUpd.ObjectiveDepartments != null && usersForUpd.ObjectiveDepartments.Any())
            {
                _context.ObjectiveDepartments.RemoveRange(usersForUpd.ObjectiveDepartments);
            }

            if (entity.ObjectiveDepartments != null && entity.ObjectiveDepartments.Any())
            {
                _context.ObjectiveDepartments.AddRange(entity.ObjectiveDepartments);
            }

        }

        public IQueryable<Objective> GetAllQueryable()
        {
            return _context.Objectives.AsNoTracking().AsQueryable();
        }
        public IEnumerable<Objective> GetAll()
        {
            return _context.Objectives.AsNoTracking()
                .ToList();
        }

        public IQueryable<Objective> GetAllSearch()
        {
            return _context.Objectives.AsNoTracking().AsQueryable();
        }
        public Objective GetById(int id)
        {
            return _context.Objectives.AsNoTracking()
            .Include(p => p.ObjectiveDepartments).FirstOrDefault(x => x.ObjectiveCode == id);
        }

        public void Remove(Objective entity)
        {
            // Department links are staged for deletion alongside the objective. Only those present
            // on the passed entity are removed, so an entity loaded without them deletes none.
            if (entity.ObjectiveDepartments != null && entity.ObjectiveDepartments.Any())
                _context.ObjectiveDepartments.RemoveRange(entity.ObjectiveDepartments);
            _context.Objectives.Remove(entity);
        }
    }
}
