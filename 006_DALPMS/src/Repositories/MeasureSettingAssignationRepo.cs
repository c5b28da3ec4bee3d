/*
 * Stages adds, edits and removals of measure setting assignations on the context without saving
 * them, and reads them untracked, with or without their measure setting.
 */
using DAL.PMS.ApplicationContext;
using DAL.PMS.Entities;
using DAL.PMS.IRepositories;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Microsoft.EntityFrameworkCore;

namespace DAL.PMS.Repositories
{
    public class MeasureSettingAssignationRepo : IMeasureSettingAssignationRepo<MeasureSettingAssignation>, IDisposable
    {
        private PMSContext _context;
        public MeasureSettingAssignationRepo(PMSContext context)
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

        public void Add(MeasureSettingAssignation entity)
        {
            _context.MeasureSettingAssignations.Add(entity);
        }

        public void Edit(MeasureSettingAssignation entity)
        {
            // The stored row is loaded tracked so the value copies below become pending updates;
            // more than one match makes SingleOrDefault throw.
            var r = _context.MeasureSettingAssignations.SingleOrDefault(c => c.MeasureSettingAssignationCode == entity.MeasureSettingAssignationCode);
            _context.Entry(r).Reference(p=>p.Audit).Load();
            // Creation date and creator come from the stored Audit, so an edit cannot change who
            // created the record or when.
            entity.Audit.CreationDate = r.Audit.CreationDate;
            entity.Audit.CreatedBy = r.Audit.CreatedBy;
            // SetValues copies the row's own values, so the Audit reference is copied in its own
            // step after.
            _context.Entry(r).CurrentValues.SetValues(entity);
            _context.Entry(r.Audit).CurrentValues.SetValues(entity.Audit);
        }

        public IQueryable<MeasureSettingAssignation> GetAllQueryable()
        {
            // Entities include MeasureSetting but are untracked, so changes made to them are not
            // saved.
            return _context.MeasureSettingAssignations.AsNoTracking().Include(p=>p.MeasureSetting).AsQueryable();
        }

        public IEnumerable<MeasureSettingAssignation> GetAll()
        {
            return _context.MeasureSettingAssignations.AsNoTracking().ToList();
        }

        public MeasureSettingAssignation GetById(int safeCode)
        {
            return _context.MeasureSettingAssignations.AsNoTracking().FirstOrDefault(x => x.MeasureSettingAssignationCode == safeCode);
        }

        public void Remove(MeasureSettingAssignation entity)
        {
            // An untracked entity, such as one from GetById, is attached and marked deleted; the
            // delete happens when the caller saves.
            _context.MeasureSettingAssignations.Remove(entity);
        }
    }
}
