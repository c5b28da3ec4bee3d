/*
 * Stages changes to competency type settings and reads them through the PMSContext passed in.
 * GetById returns an untracked type setting with its details loaded. Remove needs that shape,
 * because it deletes those details before the type setting itself. Edit reloads the stored row and
 * keeps its creation audit fields. Changes stay pending until the context is saved.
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
    public class CompetencyTypeSettingRepo : ICompetencyTypeSettingRepo<CompetencyTypeSetting>, IDisposable
    {
        private PMSContext _context;
        public CompetencyTypeSettingRepo(PMSContext context) => _context = context;

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            // Only an explicit Dispose call disposes the context, and nulling the field makes
            // repeated calls return early.
            if (!disposing) return;
            if (_context == null) return;
            _context.Dispose();
            _context = null;
        }

        public void AddRange(List<CompetencyTypeSetting> entities) => _context.AppraisalCompetencyTypeSettings.AddRange(entities);
        public void RemoveRange(List<CompetencyTypeSetting> entities) => _context.AppraisalCompetencyTypeSettings.RemoveRange(entities);

        public void Edit(CompetencyTypeSetting entity)
        {
            var dbEntity = _context.AppraisalCompetencyTypeSettings.SingleOrDefault(c => c.CompetencyTypeSettingCode == entity.CompetencyTypeSettingCode);
            _context.Entry(dbEntity).Reference(p => p.Audit).Load();
            // Creation date and creator come from the stored row, so an edit never changes who
            // created the record or when.
            entity.Audit.CreationDate = dbEntity.Audit.CreationDate;
            entity.Audit.CreatedBy = dbEntity.Audit.CreatedBy;
            _context.Entry(dbEntity).CurrentValues.SetValues(entity);
            _context.Entry(dbEntity.Audit).CurrentValues.SetValues(entity.Audit);
        }

        public IQueryable<CompetencyTypeSetting> GetAllQueryable()
        {
            return _context.AppraisalCompetencyTypeSettings.AsNoTracking().AsQueryable();
        }

        public CompetencyTypeSetting GetById(int id)
        {
            return _context.AppraisalCompetencyTypeSettings.AsNoTracking().Include(p => p.CompetencyTypeSettingDetails).FirstOrDefault(x => x.CompetencyTypeSettingCode == id);
        }

        public void Remove(CompetencyTypeSetting entity)
        {
            // Details are removed only if the collection is loaded and non-empty; an entity read
            // without them has no details deleted here.
            if (entity.CompetencyTypeSettingDetails != null && entity.CompetencyTypeSettingDetails.Any())
            {
                _context.AppraisalCompetencyTypeSettingDetails.RemoveRange(entity.CompetencyTypeSettingDetails);
            }
            _context.AppraisalCompetencyTypeSettings.Remove(entity);
        }

    }
}
