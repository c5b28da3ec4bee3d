using DAL.PMS.ApplicationContext;
using DAL.PMS.Entities;
using DAL.PMS.IRepositories.PerformanceSystem;
using Microsoft.EntityFrameworkCore;
using System.Collections.Generic;
using System.Linq;
using System;

namespace DAL.PMS.Repositories.PerformanceSystem
{
    public class AppraisalSettingDetailQuestionRepo : IAppraisalSettingDetailQuestionRepo<AppraisalSettingDetailQuestion>, IDisposable
    {
        private PMSContext _context;
        public AppraisalSettingDetailQuestionRepo(PMSContext context)
        {
            this._context = context;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Nulls the context after disposing it so a second Dispose returns early; any other call
        /// made after disposal throws a NullReferenceException.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposing)
                return;
            if (this._context == null)
                return;
            this._context.Dispose();
            this._context = (PMSContext)null;
        }

        public void AddRange(List<AppraisalSettingDetailQuestion> entities)
        {
            _context.AppraisalSettingDetailQuestions.AddRange(entities);
        }

        /// <summary>
        /// Copies the scalar values of the given entity onto the tracked row that has the same
        /// code, marking it modified; if no row matches, the call does nothing. Nothing is written
        /// until the context is saved.
        /// </summary>
        public void Edit(AppraisalSettingDetailQuestion entity)
        {
            var exist = _context.AppraisalSettingDetailQuestions.SingleOrDefault(q => q.AppraisalSettingDetailQuestionCode == entity.AppraisalSettingDetailQuestionCode);

            if (exist != null)
            {
                _context.Entry(exist).CurrentValues.SetValues(entity);
            }
        }

        public IQueryable<AppraisalSettingDetailQuestion> GetAllQueryable()
        {
            // Rows are untracked, so changes made to them are not saved unless they go through
            // Edit.
            return _context.AppraisalSettingDetailQuestions.AsNoTracking().AsQueryable();
        }

        public AppraisalSettingDetailQuestion GetById(int id)
        {
            // Returns null when no row has this code.
            return _context.AppraisalSettingDetailQuestions.AsNoTracking().FirstOrDefault(x => x.AppraisalSettingDetailQuestionCode == id);
        }

        public void Remove(AppraisalSettingDetailQuestion entity)
        {
            _context.AppraisalSettingDetailQuestions.Remove(entity);
        }
    }
}
