using DAL.PMS.ApplicationContext;
using DAL.PMS.IRepositories.Appraisal;
using DAL.PMS.Entities.Appraisal;
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DAL.PMS.Repositories.Appraisal
{
    /// <summary>
    /// This repository works on element category details. It stages changes on the shared context
    /// and never saves them itself.
    /// </summary>
    public class EvaluationTypeElementCategoryDetailRepo : IEvaluationTypeElementCategoryDetailRepo<EvaluationTypeElementCategoryDetail>
    {

        private PMSContext _context;
        public EvaluationTypeElementCategoryDetailRepo(PMSContext context)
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
            if (!disposing)
                return;

            if (_context == null)
                return;

            // This disposes the context passed in, after which this repository and any other
            // holder of that context cannot use it. The field is cleared, so a later Dispose
            // returns early.
            _context.Dispose();
            _context = null;
        }
        public void Add(EvaluationTypeElementCategoryDetail entity)
        {
            _context.EvaluationTypeElementCategoryDetails.Add(entity);
        }

        public IEnumerable<EvaluationTypeElementCategoryDetail> GetAll()
        {
            // The list is read in full and detached from the context.
            return _context.EvaluationTypeElementCategoryDetails.AsNoTracking().ToList();

        }

        public EvaluationTypeElementCategoryDetail GetById(int code)
        {
            return _context.EvaluationTypeElementCategoryDetails.AsNoTracking().FirstOrDefault(x => x.EvaluationTypeElementCategoryDetailCode == code);
        }
        public void Edit(EvaluationTypeElementCategoryDetail entity)
        {
            // The tracked row is loaded by code. If none exists, item is null and Entry throws.
            var item = _context.EvaluationTypeElementCategoryDetails.SingleOrDefault(c => c.EvaluationTypeElementCategoryDetailCode == entity.EvaluationTypeElementCategoryDetailCode);

            var r = _context.Entry(item);
            // Copies scalar values only and marks just the changed columns for update on save.
            r.CurrentValues.SetValues(entity);


        }

        /// <summary>
        /// An entity from GetById is untracked. Remove attaches it and marks it Deleted until the
        /// context is saved.
        /// </summary>
        public void Remove(EvaluationTypeElementCategoryDetail entity)
        {
            _context.EvaluationTypeElementCategoryDetails.Remove(entity);
        }
    }
}
