/*
 * Stages adds, edits and deletes of competency type setting detail rows on the PMSContext passed
 * in. It also reads a single detail, or the appraisal setting detail code that a detail belongs
 * to. Edit matches the stored row by its code and carries over the original creation audit fields
 * before copying the new values. No method here saves, so the caller must persist the pending
 * changes.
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
    public class CompetencyTypeSettingDetailRepo : ICompetencyTypeSettingDetailRepo<CompetencyTypeSettingDetail>, IDisposable
    {
        private PMSContext _context;
        public CompetencyTypeSettingDetailRepo(PMSContext context) => _context = context;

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

        public void AddRange(List<CompetencyTypeSettingDetail> entities)
        {
            // A null or empty list returns early and is never passed to AddRange.
            if (entities == null || !entities.Any()) return;
            _context.AppraisalCompetencyTypeSettingDetails.AddRange(entities);
        }


        public void Edit(CompetencyTypeSettingDetail entity)
        {
            var dbEntity = _context.AppraisalCompetencyTypeSettingDetails.SingleOrDefault(c => c.CompetencyTypeSettingDetailCode == entity.CompetencyTypeSettingDetailCode);
            _context.Entry(dbEntity).Reference(p => p.Audit).Load();
            // Keeps the stored creation date and creator, so the SetValues calls below cannot
            // overwrite them with the caller's values.
            entity.Audit.CreationDate = dbEntity.Audit.CreationDate;
            entity.Audit.CreatedBy = dbEntity.Audit.CreatedBy;
            _context.Entry(dbEntity).CurrentValues.SetValues(entity);
            _context.Entry(dbEntity.Audit).CurrentValues.SetValues(entity.Audit);
        }

        public IQueryable<CompetencyTypeSettingDetail> GetAllQueryable()
        {
            // Unlike GetById, this query has no AsNoTracking, so entities read from it are tracked
            // by the context.
            return _context.AppraisalCompetencyTypeSettingDetails.AsQueryable();
        }

        public CompetencyTypeSettingDetail GetById(int id)
        {
            return _context.AppraisalCompetencyTypeSettingDetails.AsNoTracking().FirstOrDefault(x => x.CompetencyTypeSettingDetailCode == id);
        }

        public void Remove(CompetencyTypeSettingDetail entity)
        {
            _context.AppraisalCompetencyTypeSettingDetails.Remove(entity);
        }

        public int GetAppraisalSettingDetailCode(int competencyTypeSettingDetailCode)
        {
            // Follows the detail to its type setting and then to its competency setting, and
            // projects only the code; with no matching detail, SingleOrDefault yields 0.
            var appraisalSettingDetailCode = _context.AppraisalCompetencyTypeSettingDetails
                .AsNoTracking().Where(p => p.CompetencyTypeSettingDetailCode == competencyTypeSettingDetailCode)
                .Select(p => p.CompetencyTypeSetting.CompetencySetting.AppraisalSettingDetailCode).SingleOrDefault();
            return appraisalSettingDetailCode;
        }
    }
}
