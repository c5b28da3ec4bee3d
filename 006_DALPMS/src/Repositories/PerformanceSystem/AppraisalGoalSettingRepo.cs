/*
 * Stages create, edit, flag and delete changes for appraisal goal settings, with their detail
 * rows, responsible rows and audit record, on one shared PMSContext, and runs read queries against
 * it. Write methods only change what the context tracks; nothing here calls SaveChanges, so the
 * caller must save afterwards for the staged inserts, updates and deletes to reach the database.
 * Read methods use AsNoTracking, so the entities they return are not tracked and editing them
 * changes nothing unless they go back through Edit.
 */
using Microsoft.EntityFrameworkCore;
using DAL.PMS.ApplicationContext;
using DAL.PMS.IRepositories.PerformanceSystem;
using DAL.PMS.Entities.PerformanceSystem;

namespace DAL.PMS.Repositories.PerformanceSystem
{
    public class AppraisalGoalSettingRepo : IAppraisalGoalSettingRepo<AppraisalGoalSetting>
    {
        /// <summary>
        /// The context is owned by this repository and becomes null once Dispose has run.
        /// </summary>
        private PMSContext _context;

        public AppraisalGoalSettingRepo(PMSContext context)
        {
            _context = context;
        }

        public void Dispose()
        {
            Dispose(disposing: true);
            GC.SuppressFinalize(this);
        }
        protected virtual void Dispose(bool disposing)
        {
            if (!disposing) return;
            // Setting the field to null after disposing makes a second Dispose call return here
            // instead of disposing the context twice.
            if (_context == null) return;

            _context.Dispose();

            _context = null;
        }
        public void Add(AppraisalGoalSetting entity)
        {
            _context.AppraisalGoalSettings.Add(entity);
        }
        public void Edit(AppraisalGoalSetting entity)
        {
            // The stored row is loaded with tracking and with its details, so the detail
            // comparison below works against what is in the database.
            var _entityObj = _context.AppraisalGoalSettings
                         .Include(p => p.AppraisalGoalSettingDetails)
                         .SingleOrDefault(c => c.AppraisalGoalSettingCode == entity.AppraisalGoalSettingCode);


            _context.Entry(_entityObj).Reference(p => p.Audit).Load();
            // Creation fields are copied from the stored audit onto the incoming one, so the
            // SetValues call below does not overwrite them with whatever the caller sent.
            entity.Audit.CreationDate = _entityObj.Audit.CreationDate;
            entity.Audit.CreatedBy = _entityObj.Audit.CreatedBy;
            _context.Entry(_entityObj).CurrentValues.SetValues(entity);
            _context.Entry(_entityObj.Audit).CurrentValues.SetValues(entity.Audit);


            // A detail code above zero marks a detail the caller is keeping; zero marks a new one.
            // Example: stored 5, 6 and 7 with incoming 5, 7 and 0 removes 6, updates 5 and 7 and
            // adds the zero row.
            var entityDetailsIdList = entity.AppraisalGoalSettingDetails.Where(p => p.AppraisalGoalSettingDetailCode > 0).Select(p => p.AppraisalGoalSettingDetailCode).ToList();
            var listRemoveEntity = _entityObj.AppraisalGoalSettingDetails.Where(p => !entityDetailsIdList.Contains(p.AppraisalGoalSettingDetailCode)).ToList();

            // Responsible rows that point at the dropped details are removed along with them, so
            // none is left referring to a deleted detail.
            if (_entityObj.AppraisalGoalSettingDetails.Any() && listRemoveEntity != null && listRemoveEntity.Count > 0)
            {
                //Remove AppraisalGoalResponsible row
                var responsibleList = _context.AppraisalGoalSettingResponsibles
                         .Where(r => listRemoveEntity.Select(p =>p.AppraisalGoalSettingDetailCode).ToList().Contains(r.AppraisalGoalSettingDetailCode)).ToList();

                if (responsibleList != null && responsibleList.Count > 0)
                {
                    _context.AppraisalGoalSettingResponsibles.RemoveRange(responsibleList);
                }
                //Remove AppraisalGoalDetail row
                _context.AppraisalGoalSettingDetails.RemoveRange(listRemoveEntity);
            }

            //Update AppraisalGoalDetail
            foreach (var item in entity.AppraisalGoalSettingDetails.Where(p => p.AppraisalGoalSettingDetailCode > 0).ToList())
            {
                // Each kept detail is matched to its tracked stored copy and gets the incoming
                // scalar values; navigation properties are not copied by SetValues.
                var id = _entityObj.AppraisalGoalSettingDetails.FirstOrDefault(p => p.AppraisalGoalSettingDetailCode == item.AppraisalGoalSettingDetailCode);
                _context.Entry(id).CurrentValues.SetValues(item);
            }

            //Add AppraisalGoalDetail
            if (entity.AppraisalGoalSettingDetails.Where(p => p.AppraisalGoalSettingDetailCode == 0).Any())
            {
                // Only zero-code details are added, so existing details are never inserted a
                // second time.
                _context.AppraisalGoalSettingDetails.AddRange(entity.AppraisalGoalSettingDetails.Where(p => p.AppraisalGoalSettingDetailCode == 0).ToList());
            }
        }
        public void UpdateAppraisalGoalSettingAudit(int appraisalGoalSettingCode, int modifiedBy, DateTime modificationDate)
        {
            // Only ModifiedBy and ModificationDate are changed on the tracked audit; its creation
            // fields stay as stored.
            var appraisalGoalsetting = _context.AppraisalGoalSettings.SingleOrDefault(c => c.AppraisalGoalSettingCode == appraisalGoalSettingCode);
            _context.Entry(appraisalGoalsetting).Reference(p => p.Audit).Load();
            appraisalGoalsetting.Audit.ModifiedBy = modifiedBy;
            appraisalGoalsetting.Audit.ModificationDate = modificationDate;
            _context.Entry(appraisalGoalsetting.Audit).CurrentValues.SetValues(appraisalGoalsetting.Audit);
        }

        public void UpdateAppraisalGoalSettingIsSent(int appraisalSettingCode)
        {
            var appraisalGoalsetting = _context.AppraisalGoalSettings.SingleOrDefault(c => c.AppraisalGoalSettingCode == appraisalSettingCode);
            appraisalGoalsetting.IsSent = true;
            // Marking the whole entity Modified makes the next save write every column of the row,
            // not only IsSent.
            _context.Entry(appraisalGoalsetting).State = EntityState.Modified;
        }
        public void UpdateAppraisalGoalSettingIsSendMail(int appraisalSettingCode)
        {
            var appraisalGoalsetting = _context.AppraisalGoalSettings.SingleOrDefault(c => c.AppraisalGoalSettingCode == appraisalSettingCode);
            appraisalGoalsetting.IsSendMail = true;
            // Marking the whole entity Modified makes the next save write every column of the row,
            // not only IsSendMail.
            _context.Entry(appraisalGoalsetting).State = EntityState.Modified;
        }
        public IQueryable<AppraisalGoalSetting> GetAllQueryable()
        {
            // The query is deferred, so callers can add filters and paging before it runs in the
            // database.
            return _context.AppraisalGoalSettings
                .AsNoTracking()
                .AsQueryable();
        }
        public IQueryable<AppraisalGoalSetting> GetAllSearch()
        {
            // Each setting's appraisal setting and that setting's evaluation come back with the
            // result, for search screens that show them.
            return _context.AppraisalGoalSettings
                .AsNoTracking()
                .Include(p => p.AppraisalSetting)
                    .ThenInclude(p => p.Evaluation)
                .AsQueryable();
        }
        public AppraisalGoalSetting? GetById(int appraisalGoalSettingCode)
        {
            return _context.AppraisalGoalSettings
                .AsNoTracking()
                .Include(p => p.AppraisalGoalSettingDetails)
                .FirstOrDefault(x => x.AppraisalGoalSettingCode == appraisalGoalSettingCode);
        }
        public AppraisalGoalSetting? GetDetails(int appraisalGoalSettingCode)
        {
            // AsSingleQuery loads the header and all included detail lookups with one SQL
            // statement instead of one per collection.
            return _context.AppraisalGoalSettings
              .AsNoTracking().AsSingleQuery()
              .Include(p => p.AppraisalSetting).ThenInclude(p => p.Evaluation)
              .Include(p=>p.AppraisalGoalSettingDetails).ThenInclude(p => p.GoalType)
              .Include(p => p.AppraisalGoalSettingDetails).ThenInclude(p => p.MeasureTool)
              .Include(p => p.AppraisalGoalSettingDetails).ThenInclude(p => p.CompanyGoal)
              .FirstOrDefault(x => x.AppraisalGoalSettingCode == appraisalGoalSettingCode);
        }
        /// <summary>
        /// No navigation property is loaded, so details, audit and appraisal setting are left unset
        /// on the result.
        /// </summary>
        public AppraisalGoalSetting? GetByIdWithoutRelation(int appraisalGoalSettingCode)
        {
            return _context.AppraisalGoalSettings
              .AsNoTracking()
              .FirstOrDefault(x => x.AppraisalGoalSettingCode == appraisalGoalSettingCode);
        }

        /// <summary>
        /// Returns 0 when no detail has the given code.
        /// </summary>
        public int GetAppraisalSettingGoalCodeByDetaileCode(int appraisalSettingGoalDetailCode) => _context.AppraisalGoalSettingDetails
                .AsNoTracking()
            .Where(p => p.AppraisalGoalSettingDetailCode == appraisalSettingGoalDetailCode)
            .Select(p => p.AppraisalGoalSettingCode)?.FirstOrDefault() ?? 0;

        /// <summary>
        /// True when at least one goal setting refers to the appraisal setting, which tells the
        /// caller it is in use.
        /// </summary>
        public bool CheckAppraisalSettingUsedInGoal(int appraisalSettingCode) => _context.AppraisalGoalSettings
            .AsNoTracking()
            .Any(p => p.AppraisalSettingCode == appraisalSettingCode);

        /// <summary>
        /// Returns 0 when no detail has the given code.
        /// </summary>
        public int GetAppSettingEvaluationCodeByGoalDetailCode(int appraisalSettingGoalDetailCode) => _context.AppraisalGoalSettingDetails
                .AsNoTracking()
            .Where(p => p.AppraisalGoalSettingDetailCode == appraisalSettingGoalDetailCode)
            .Select(p => p.EvaluationCode)?.FirstOrDefault() ?? 0;

        public void Remove(AppraisalGoalSetting entity)
        {
            // This query is not run here; it is used as a subquery inside the responsible filter
            // below.
            var detailCodes = _context.AppraisalGoalSettingDetails
                .Where(p => p.AppraisalGoalSettingCode == entity.AppraisalGoalSettingCode)
                .Select(p => p.AppraisalGoalSettingDetailCode);
            // Deletes are staged from the bottom up: responsible rows first, then details, then
            // the goal setting that Find returns from tracking or loads from the database.
            _context.AppraisalGoalSettingResponsibles.RemoveRange(_context.AppraisalGoalSettingResponsibles.Where(r => detailCodes.Contains(r.AppraisalGoalSettingDetailCode)));
            _context.AppraisalGoalSettingDetails.RemoveRange(_context.AppraisalGoalSettingDetails.Where(p => p.AppraisalGoalSettingCode == entity.AppraisalGoalSettingCode));
            _context.AppraisalGoalSettings.Remove(_context.AppraisalGoalSettings.Find(entity.AppraisalGoalSettingCode));
        }
    }
}
