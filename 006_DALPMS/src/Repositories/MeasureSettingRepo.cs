/*
 * Repository for measure settings, their targets (divisions, departments, sections, positions,
 * levels or specific employees) and their assignations. Writes only stage changes on the PMS
 * context, and saving is left to the caller. List reads are untracked. GetById returns a tracked
 * setting with all targets loaded, which is what Remove needs to delete the targets. Target rows
 * are never updated in place: Edit deletes the stored rows and AddTargets inserts the incoming
 * ones as new rows.
 */
using DAL.PMS.ApplicationContext;
using DAL.PMS.Entities;
using DAL.PMS.IRepositories;
using DAL.PMS.Model;
using DALTATO.ExtensionMethods;
using DALTATO.ExtensionMethods.Paging;
using Microsoft.EntityFrameworkCore;

namespace DAL.PMS.Repositories
{
    public class MeasureSettingRepo : IMeasureSettingRepo<MeasureSetting>
    {
        private PMSContext _context;

        public MeasureSettingRepo(PMSContext context)
        {
            _context = context;
        }

        /// <summary>
        /// Disposes the injected context, so the repository must not be used afterwards; a second
        /// call does nothing because the context has been set to null.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (!disposing || _context is null)
                return;

            _context.Dispose();
            _context = null;
        }

        public void Add(MeasureSetting entity)
        {
            _context.MeasureSettings.Add(entity);
        }

        public void Edit(MeasureSetting entity)
        {
            // Loads the stored setting with every target collection tracked so they can be removed
            // below; the setting is expected to exist.
            var item = _context.MeasureSettings
                .Include(p => p.MeasureSettingDivisions).Include(p => p.MeasureSettingDepartments)
                .Include(p => p.MeasureSettingSections).Include(p => p.MeasureSettingPositions)
                .Include(p => p.MeasureSettingLevels).Include(p => p.MeasureSettingEmployees)
                .SingleOrDefault(c => c.MeasureSettingCode == entity.MeasureSettingCode);
            // Creation date and creator are copied from the stored audit into the incoming one
            // first, so SetValues changes only modification data and the original creation data
            // stays.
            if (entity.Audit != null && item.Audit != null)
            {
                entity.Audit.CreationDate = item.Audit.CreationDate;
                entity.Audit.CreatedBy = item.Audit.CreatedBy;
                _context.Entry(item.Audit).CurrentValues.SetValues(entity.Audit);
            }
            // Copies scalar values only; the collections are handled by the removals and
            // AddTargets below.
            _context.Entry(item).CurrentValues.SetValues(entity);

            // Targets are replaced wholesale: stored rows are deleted, then the incoming ones added.
            _context.MeasureSettingDivisions.RemoveRange(item.MeasureSettingDivisions);
            _context.MeasureSettingDepartments.RemoveRange(item.MeasureSettingDepartments);
            _context.MeasureSettingSections.RemoveRange(item.MeasureSettingSections);
            _context.MeasureSettingPositions.RemoveRange(item.MeasureSettingPositions);
            _context.MeasureSettingLevels.RemoveRange(item.MeasureSettingLevels);
            _context.MeasureSettingEmployees.RemoveRange(item.MeasureSettingEmployees);
            AddTargets(entity);
        }

        /// <summary>
        /// Each incoming target has its key reset to 0 and its parent code set, so it is inserted
        /// as a new row under this setting even if old keys were sent. A null collection adds
        /// nothing, and each Select runs when AddRange enumerates it.
        /// </summary>
        private void AddTargets(MeasureSetting entity)
        {
            var code = entity.MeasureSettingCode;
            _context.MeasureSettingDivisions.AddRange((entity.MeasureSettingDivisions ?? []).Select(p => { p.MeasureSettingDivisionCode = 0; p.MeasureSettingCode = code; return p; }));
            _context.MeasureSettingDepartments.AddRange((entity.MeasureSettingDepartments ?? []).Select(p => { p.MeasureSettingDepartmentCode = 0; p.MeasureSettingCode = code; return p; }));
            _context.MeasureSettingSections.AddRange((entity.MeasureSettingSections ?? []).Select(p => { p.MeasureSettingSectionCode = 0; p.MeasureSettingCode = code; return p; }));
            _context.MeasureSettingPositions.AddRange((entity.MeasureSettingPositions ?? []).Select(p => { p.MeasureSettingPositionCode = 0; p.MeasureSettingCode = code; return p; }));
            _context.MeasureSettingLevels.AddRange((entity.MeasureSettingLevels ?? []).Select(p => { p.MeasureSettingLevelCode = 0; p.MeasureSettingCode = code; return p; }));
            _context.MeasureSettingEmployees.AddRange((entity.MeasureSettingEmployees ?? []).Select(p => { p.MeasureSettingEmployeeCode = 0; p.MeasureSettingCode = code; return p; }));
        }

        /// <summary>
        /// Targets are taken from the entity's own collections, so the entity should be loaded with
        /// them, as GetById does; null collections remove nothing.
        /// </summary>
        public void Remove(MeasureSetting entity)
        {
            // The targets go with their setting: their foreign keys restrict.
            _context.MeasureSettingDivisions.RemoveRange(entity.MeasureSettingDivisions ?? []);
            _context.MeasureSettingDepartments.RemoveRange(entity.MeasureSettingDepartments ?? []);
            _context.MeasureSettingSections.RemoveRange(entity.MeasureSettingSections ?? []);
            _context.MeasureSettingPositions.RemoveRange(entity.MeasureSettingPositions ?? []);
            _context.MeasureSettingLevels.RemoveRange(entity.MeasureSettingLevels ?? []);
            _context.MeasureSettingEmployees.RemoveRange(entity.MeasureSettingEmployees ?? []);
            _context.MeasureSettings.Remove(entity);
        }

        public IQueryable<MeasureSetting> GetAllQueryable()
        {
            // Untracked, with type and category included, for listing.
            return _context.MeasureSettings.AsNoTracking().Include(p => p.MeasureType).Include(p => p.MeasureCategory);
        }

        public IEnumerable<MeasureSetting> GetAll()
        {
            return GetAllQueryable().ToList();
        }

        public IEnumerable<MeasureSetting> GetAll(int? measureTypeCode, int? measureCategoryCode)
        {
            // Each filter applies only when its code has a value; with both null, all settings are
            // returned.
            return GetAllQueryable()
                .WhereIf(measureTypeCode.HasValue, p => p.MeasureTypeCode == measureTypeCode)
                .WhereIf(measureCategoryCode.HasValue, p => p.MeasureCategoryCode == measureCategoryCode)
                .ToList();
        }

        public PagingResult<MeasureSetting> GetAllSearch(SearchMeasureSettingDto search)
        {
            var quick = search.IsQuickSearch && !string.IsNullOrEmpty(search.SrchQuickSearch);
            // Ordered by code before paging so that page boundaries stay stable between requests.
            return GetAllQueryable()
                .WhereIf(quick, p => p.Name.Contains(search.SrchQuickSearch) || p.Arabic_Name.Contains(search.SrchQuickSearch))
                .WhereIf(search.SrchMeasureTypeCode.HasValue, p => p.MeasureTypeCode == search.SrchMeasureTypeCode)
                .WhereIf(search.SrchMeasureCategoryCode.HasValue, p => p.MeasureCategoryCode == search.SrchMeasureCategoryCode)
                .OrderBy(p => p.MeasureSettingCode)
                .ToPagingResult(search.PagingRequest);
        }

        public MeasureSetting GetById(int safeCode)
        {
            // Tracked, with every navigation included; returns null for an unknown code.
            return _context.MeasureSettings
                .Include(p => p.MeasureType).Include(p => p.MeasureCategory)
                .Include(p => p.MeasureSettingDivisions).Include(p => p.MeasureSettingDepartments)
                .Include(p => p.MeasureSettingSections).Include(p => p.MeasureSettingPositions)
                .Include(p => p.MeasureSettingLevels).Include(p => p.MeasureSettingEmployees)
                .FirstOrDefault(x => x.MeasureSettingCode == safeCode);
        }

        public IEnumerable<MeasureSettingEmployee> GetMeasureSettingEmployees(int id)
        {
            return _context.MeasureSettingEmployees.AsNoTracking().Where(p => p.MeasureSettingCode == id).ToList();
        }

        public IEnumerable<MeasureSettingAssignation> GetMeasureSettingAssignation(int measureSettingCode)
        {
            return _context.MeasureSettingAssignations.AsNoTracking().Where(p => p.MeasureSettingCode == measureSettingCode).ToList();
        }

        public IEnumerable<int> GetEmployeeCodesOfMeasureSettingFilters(int measureSettingCode, int locationCode, string countryCode)
        {
            // An unknown setting returns an empty list instead of throwing.
            var setting = GetById(measureSettingCode);
            if (setting is null)
                return [];
            // A setting for specific employees ignores the location and all other targets.
            if (setting.IsSpecificEmployees)
                return setting.MeasureSettingEmployees.Select(p => p.EmployeeCode).ToList();

            var divisions = setting.MeasureSettingDivisions.Select(p => p.DivisionCode).ToList();
            var departments = setting.MeasureSettingDepartments.Select(p => p.DepartmentCode).ToList();
            var sections = setting.MeasureSettingSections.Select(p => p.SectionCode).ToList();
            var positions = setting.MeasureSettingPositions.Select(p => p.PositionCode).ToList();
            // Levels are cast to byte? so they can be compared with the employee's LevelCode.
            var levels = setting.MeasureSettingLevels.Select(p => (byte?)p.LevelCode).ToList();
            // Location always applies. Each non-empty target list narrows the result, and an empty
            // list leaves that dimension open. For example, with divisions [3, 5] and no levels,
            // the result is employees at locationCode in division 3 or 5, at any level.
            return _context.Employees.AsNoTracking()
                .Where(p => p.LocationCode == locationCode)
                .WhereIf(divisions.Count > 0, p => divisions.Contains(p.DivisionCode))
                .WhereIf(departments.Count > 0, p => departments.Contains(p.DepartmentCode))
                .WhereIf(sections.Count > 0, p => sections.Contains(p.SectionCode))
                .WhereIf(positions.Count > 0, p => positions.Contains(p.PositionCode))
                .WhereIf(levels.Count > 0, p => levels.Contains(p.LevelCode))
                .Select(p => p.EmployeeCode)
                .ToList();
        }

        public void SaveMeasureSettingAssignation(List<MeasureSettingAssignation> entityList)
        {
            foreach (var entity in entityList)
            {
                // The extra condition skips matching for code 0, so a new row never matches a
                // stored one.
                var old = _context.MeasureSettingAssignations
                    .SingleOrDefault(p => p.MeasureSettingAssignationCode == entity.MeasureSettingAssignationCode && entity.MeasureSettingAssignationCode != 0);
                if (old is null)
                {
                    // A nonzero code with no stored row is also inserted, with its code reset; for
                    // example, code 99 that is not in the table becomes a new row.
                    entity.MeasureSettingAssignationCode = 0;
                    _context.MeasureSettingAssignations.Add(entity);
                    continue;
                }
                // Before overwriting, an audited row is copied into the history table, so every
                // update of, say, code 12 leaves a snapshot of its previous values.
                if (old.Audit != null)
                    _context.MeasureSettingAssignationHistory.Add(old.ConvertToHistory());
                _context.Entry(old).CurrentValues.SetValues(entity);
            }
        }

        public void RemoveMeasureSettingAssignation(int id)
        {
            // An unknown id is ignored without error.
            var entity = _context.MeasureSettingAssignations.Find(id);
            if (entity != null)
                _context.MeasureSettingAssignations.Remove(entity);
        }

        public List<int> GetMeasureSettingAssignationCodes(int measureSettingCode)
        {
            // Returns only the codes for one setting, untracked.
            return _context.MeasureSettingAssignations.AsNoTracking()
                .Where(p => p.MeasureSettingCode == measureSettingCode)
                .Select(p => p.MeasureSettingAssignationCode)
                .ToList();
        }
    }
}
