/*
 * Stages adds, edits and deletes of competency settings and reads them with their child rows, all
 * through the PMSContext passed in. Reads are untracked. Remove deletes whichever child rows match
 * the setting's rule code before deleting the setting, so the entity it receives needs those
 * collections loaded, as GetById provides. No method here calls SaveChanges, so every change stays
 * pending on the context.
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
    public class CompetencySettingRepo : ICompetencySettingRepo<CompetencySetting>, IDisposable
    {
        private PMSContext _context;
        public CompetencySettingRepo(PMSContext context) => _context = context;

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Disposes the context and nulls the field, so a second call returns at once and any later
        /// repository call on this instance meets a null context.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposing) return;
            if (_context == null) return;
            _context.Dispose();
            _context = null;
        }

        public void AddRange(List<CompetencySetting> entities) => _context.AppraisalCompetencySettings.AddRange(entities);


        public void Edit(CompetencySetting entity)
        {
            // SingleOrDefault throws if two rows share the code; if none matches, dbEntity is null
            // and the Entry call below fails.
            var dbEntity = _context.AppraisalCompetencySettings.SingleOrDefault(c => c.CompetencySettingCode == entity.CompetencySettingCode);
            _context.Entry(dbEntity).Reference(p => p.Audit).Load();
            // Copies the stored creation date and creator into the incoming audit, so the
            // SetValues calls below keep them instead of taking the caller's values.
            entity.Audit.CreationDate = dbEntity.Audit.CreationDate;
            entity.Audit.CreatedBy = dbEntity.Audit.CreatedBy;
            _context.Entry(dbEntity).CurrentValues.SetValues(entity);
            // SetValues copies scalar properties only, so the Audit navigation needs its own call.
            _context.Entry(dbEntity.Audit).CurrentValues.SetValues(entity.Audit);
        }

        public IQueryable<CompetencySetting> GetAllQueryable()
        {
            return _context.AppraisalCompetencySettings.AsNoTracking().AsQueryable();
        }

        public IQueryable<CompetencySetting> GetAllSearch()
        {
            return _context.AppraisalCompetencySettings.AsNoTracking().Include(p => p.CompetencyTypeSettings).AsQueryable();
        }

        public CompetencySetting GetById(int id)
        {
            // Loads the attendances, and the type settings with their details, which covers
            // everything Remove may delete for either rule code.
            return _context.AppraisalCompetencySettings
                    .AsNoTracking()
                    .Include(p => p.CompetencySettingAttendances)
                    .Include(p => p.CompetencyTypeSettings)
                    .ThenInclude(p => p.CompetencyTypeSettingDetails)
                    .FirstOrDefault(x => x.CompetencySettingCode == id);
        }

        public CompetencySetting GetDetails(int id)
        {
            return _context.AppraisalCompetencySettings
                   .AsNoTracking()
                   .Include(p => p.CompetencyTypeSettings)
                   .FirstOrDefault(x => x.CompetencySettingCode == id);
        }

        public void Remove(CompetencySetting entity)
        {
            switch (entity.CompetencyRuleCode)
            {
                // Rule code 1 owns type settings, whose details are removed with them; rule code 2
                // owns attendances; any other code removes only the setting.
                case 1:
                    if (entity.CompetencyTypeSettings != null && entity.CompetencyTypeSettings.Any())
                    {
                        var details = entity.CompetencyTypeSettings.SelectMany(p => p.CompetencyTypeSettingDetails).ToList();
                        if (details != null && details.Any())
                        {
                            _context.AppraisalCompetencyTypeSettingDetails.RemoveRange(details);
                        }
                        _context.AppraisalCompetencyTypeSettings.RemoveRange(entity.CompetencyTypeSettings);
                    }
                    break;
                case 2:
                    if (entity.CompetencySettingAttendances != null && entity.CompetencySettingAttendances.Any())
                    {
                        _context.AppraisalCompetencyAttendanceSettings.RemoveRange(entity.CompetencySettingAttendances);
                    }
                    break;
                default:
                    break;
            }
            _context.AppraisalCompetencySettings.Remove(entity);
        }

        public List<int?> GetEmployeesMangerCodeList(List<int> listEmployeeId, int userType)
        {
            // The evaluation repository shares this context and is not disposed here; one lookup
            // runs per id, so three ids give three nullable codes in the same order.
            var evaluationRepo = new AppEmployeeEvaluationRepo(_context);
            return listEmployeeId.Select(employeeId => evaluationRepo.GetEmployeeMangerCode(employeeId, userType)).ToList();
        }
    }
}
