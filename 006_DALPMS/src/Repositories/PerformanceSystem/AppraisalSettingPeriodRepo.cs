/*
 * Repository for appraisal setting periods and their detail rows, working through the PMSContext
 * it is given. Add, Edit and Remove only stage changes on that context and nothing here saves
 * them, so the caller must save afterwards. Every read uses AsNoTracking, so returned entities are
 * detached from the context. Edit loads the tracked period with its details and audit, copies the
 * incoming values onto it and replaces all its detail rows.
 */
using DAL.PMS.ApplicationContext;
using Microsoft.EntityFrameworkCore;
using DAL.PMS.Entities.PerformanceSystem;
using DAL.PMS.IRepositories.PerformanceSystem;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DAL.PMS.Repositories.PerformanceSystem
{
    public class AppraisalSettingPeriodRepo : IAppraisalSettingPeriodRepo<AppraisalSettingPeriod>, IDisposable
    {
        /// <summary>
        /// Owned by this repository: Dispose disposes it, so it must not be shared with code that
        /// outlives the repository.
        /// </summary>
        private PMSContext _context;
        public AppraisalSettingPeriodRepo(PMSContext context)
        {
            _context = context;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Setting the field to null makes a second Dispose call a no-op.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposing)
                return;

            if (_context == null)
                return;

            _context.Dispose();
            _context = null;
        }

        public void Add(AppraisalSettingPeriod entity)
        {
            _context.AppraisalSettingPeriods.Add(entity);
        }

        public void Edit(AppraisalSettingPeriod entity)
        {
            // SingleOrDefault throws if the code matches more than one row. If none matches, the
            // result is null and the calls below fail, so the period must already exist.
            var _periodDetails = _context.AppraisalSettingPeriods.Include(p => p.AppraisalSettingPeriodDetails).SingleOrDefault(c => c.AppraisalSettingPeriodCode == entity.AppraisalSettingPeriodCode);

            //take copy for audit
            _context.Entry(_periodDetails).Reference(p => p.Audit).Load();
            // Keeps the stored creation fields so that copying the incoming audit below does not
            // overwrite them.
            entity.Audit.CreationDate = _periodDetails.Audit.CreationDate;
            entity.Audit.CreatedBy = _periodDetails.Audit.CreatedBy;

            // SetValues copies scalar properties only, not the detail collection, which is why the
            // children are replaced separately below.
            _context.Entry(_periodDetails).CurrentValues.SetValues(entity);
            _context.Entry(_periodDetails.Audit).CurrentValues.SetValues(entity.Audit);

            if (_periodDetails.AppraisalSettingPeriodDetails.Any())
            {
                // Existing details are always deleted and the incoming ones added, so this is a
                // full replacement. For example, 3 stored details and 2 incoming leave 2 rows
                // after saving.
                _context.AppraisalSettingPeriodDetails.RemoveRange(_periodDetails.AppraisalSettingPeriodDetails);
            }

            // We need this line to make insert new child entities
            if (entity.AppraisalSettingPeriodDetails.Any())
            {
                _context.AppraisalSettingPeriodDetails.AddRange(entity.AppraisalSettingPeriodDetails);
            }
        }

        public IQueryable<AppraisalSettingPeriod> GetAllQueryable()
        {
            return _context.AppraisalSettingPeriods.AsNoTracking().AsQueryable();
        }

        public IQueryable<AppraisalSettingPeriod> GetAppraisalSettingPeriodGrid(int appraisalSettingCode)
        {
            return _context.AppraisalSettingPeriods
            .AsNoTracking()
                .Include(p => p.AppraisalSettingPeriodDetails)
                .Where(p => p.AppraisalSettingCode == appraisalSettingCode).AsQueryable();
        }

        public AppraisalSettingPeriod GetById(int appraisalSettingPeriodCode)
        {
            return _context.AppraisalSettingPeriods
                .AsNoTracking()
                .Include(p => p.AppraisalSettingPeriodDetails)
                .FirstOrDefault(x => x.AppraisalSettingPeriodCode == appraisalSettingPeriodCode);
        }
        public AppraisalSettingPeriod GetDetails(int appraisalSettingPeriodCode)
        {
            return _context.AppraisalSettingPeriods
                .AsNoTracking()
                .Include(p => p.AppraisalSettingPeriodDetails).ThenInclude(p => p.SubEvaluation)
                .FirstOrDefault(x => x.AppraisalSettingPeriodCode == appraisalSettingPeriodCode);
        }
        /// <summary>
        /// Only the details present on the passed entity are deleted, so load them first, for
        /// example with GetById.
        /// </summary>
        public void Remove(AppraisalSettingPeriod entity)
        {
            if (entity.AppraisalSettingPeriodDetails.Any())
            {
                _context.AppraisalSettingPeriodDetails.RemoveRange(entity.AppraisalSettingPeriodDetails);
            }
            _context.AppraisalSettingPeriods.Remove(entity);
        }
        /// <summary>
        /// Keeps only details that have both KPI dates set. Distinct is needed because several
        /// details of one period can match.
        /// </summary>
        public List<int> GetPeriodCodesHaveValidSubEvaluation(int subEvaluationCod, int appraisalSettingCode)
        {
            return _context.AppraisalSettingPeriodDetails
                .AsNoTracking()
                .Where(p => p.AppraisalSettingPeriod.AppraisalSettingCode == appraisalSettingCode)
                .Where(p => p.SubEvaluationCode == subEvaluationCod)
                .Where(p => p.KPIFromDate.HasValue && p.KPIToDate.HasValue)
                .Select(p => p.AppraisalSettingPeriodCode).Distinct().ToList();
        }

        /// <summary>
        /// An empty code list returns an empty list.
        /// </summary>
        public List<AppraisalSettingPeriodDetail> GetKPIPeriodDetailByPeriodCods(List<int> periodCods)
        {
            return _context.AppraisalSettingPeriodDetails.AsNoTracking()
                .Include(p => p.SubEvaluation)
                .Where(p => periodCods.Contains(p.AppraisalSettingPeriodCode))
                .Where(p => p.KPIFromDate.HasValue && p.KPIToDate.HasValue)
                .ToList();
        }
    }
}
