/*
 * Wraps the EF Core set of SupervisorPrivilegeEmployee entities in the PMSContext supplied at
 * construction. GetAll and GetById read without tracking; Add, Edit and Remove only stage changes,
 * which are written when that context is saved. Disposing the repository disposes the context.
 */
using DAL.PMS.ApplicationContext;
using DAL.PMS.Entities.Appraisal;
using DAL.PMS.IRepositories.Appraisal;
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DAL.PMS.Repositories.Appraisal
{
    public class SupervisorPrivilegeEmployeeRepo : ISupervisorPrivilegeEmployeeRepo<SupervisorPrivilegeEmployee>
    {
        private PMSContext _context;
        public SupervisorPrivilegeEmployeeRepo(PMSContext context)
        {
               _context = context;
        }

        public void Dispose()
        {
           this.Dispose(true);
           GC.SuppressFinalize(this);

        }
        protected virtual void Dispose(bool disposing)
        {
            if (!disposing) return;
            if (null == _context) return;
            _context.Dispose();
            _context = null;
        }
        /// <summary>
        /// Marks entity Added; nothing is inserted until the context is saved.
        /// </summary>
        public void Add(SupervisorPrivilegeEmployee entity) => _context.SupervisorPrivilegeEmployees.Add(entity);

        public IEnumerable<SupervisorPrivilegeEmployee> GetAll() =>
            _context.SupervisorPrivilegeEmployees
            .AsNoTracking()
            .ToList();

        public SupervisorPrivilegeEmployee GetById(int code) =>
            _context.SupervisorPrivilegeEmployees
            .AsNoTracking()
            .FirstOrDefault(x => x.SupervisorPrivilegeEmployeeCode == code);

        public void Edit(SupervisorPrivilegeEmployee entity)
        {
            // Finds the tracked stored row; a row with this code must exist, and at most one may
            // match.
            var p = _context.SupervisorPrivilegeEmployees
                .SingleOrDefault(c => c.SupervisorPrivilegeEmployeeCode == entity.SupervisorPrivilegeEmployeeCode);
            _context.Entry(p).CurrentValues.SetValues(entity);

        }

        /// <summary>
        /// Marks the entity Deleted, attaching it first if it is untracked.
        /// </summary>
        public void Remove(SupervisorPrivilegeEmployee entity) => _context.SupervisorPrivilegeEmployees.Remove(entity);
    }
}
