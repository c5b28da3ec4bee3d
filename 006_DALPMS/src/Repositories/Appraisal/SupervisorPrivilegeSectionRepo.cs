/*
 * Wraps the EF Core set of SupervisorPrivilegeSection entities in the PMSContext given to the
 * constructor, which all methods share. Reads are untracked and GetAll materialises at once; Add,
 * Edit and Remove stage changes written when the context is saved.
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
    public class SupervisorPrivilegeSectionRepo : ISupervisorPrivilegeSectionRepo<SupervisorPrivilegeSection>
    {
        /// <summary>
        /// Owned for disposal: Dispose disposes it and sets it to null, so this repository cannot
        /// be used afterwards.
        /// </summary>
        private PMSContext _context;
        public SupervisorPrivilegeSectionRepo(PMSContext context)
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
        public void Add(SupervisorPrivilegeSection entity) => _context.SupervisorPrivilegeSections.Add(entity);

        public IEnumerable<SupervisorPrivilegeSection> GetAll() =>
            _context.SupervisorPrivilegeSections
            .AsNoTracking()
            .ToList();

        /// <summary>
        /// Returns null when no section privilege has this code.
        /// </summary>
        public SupervisorPrivilegeSection GetById(int code) =>
            _context.SupervisorPrivilegeSections
            .AsNoTracking()
            .FirstOrDefault(x => x.SupervisorPrivilegeSectionCode == code);

        public void Edit(SupervisorPrivilegeSection entity)
        {
            var p = _context.SupervisorPrivilegeSections
                .SingleOrDefault(c => c.SupervisorPrivilegeSectionCode == entity.SupervisorPrivilegeSectionCode);
            // SetValues copies every scalar property from entity onto the tracked row, so fields
            // left unset on entity overwrite stored values.
            _context.Entry(p).CurrentValues.SetValues(entity);

        }

        public void Remove(SupervisorPrivilegeSection entity) => _context.SupervisorPrivilegeSections.Remove(entity);
    }
}
