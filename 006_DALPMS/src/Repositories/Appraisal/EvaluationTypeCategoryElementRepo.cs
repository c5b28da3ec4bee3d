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
    /// Changes made through this repository are kept on the shared context until it is saved. No
    /// method here saves them.
    /// </summary>
    public class EvaluationTypeCategoryElementRepo : IEvaluationTypeCategoryElementRepo<EvaluationTypeCategoryElement>
    {

        private PMSContext _context;
        public EvaluationTypeCategoryElementRepo(PMSContext context)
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

            // This disposes the injected context, which other users of the same instance may still
            // hold. The null check makes repeated Dispose calls harmless.
            _context.Dispose();
            _context = null;
        }
        public void Add(EvaluationTypeCategoryElement entity)
        {
            _context.EvaluationTypeCategoryElements.Add(entity);
        }

        public IEnumerable<EvaluationTypeCategoryElement> GetAll()
        {
            return _context.EvaluationTypeCategoryElements.AsNoTracking().ToList();

        }

        public EvaluationTypeCategoryElement GetById(int code)
        {
            // FirstOrDefault returns null for an unknown code. The copy is not tracked.
            return _context.EvaluationTypeCategoryElements.AsNoTracking().FirstOrDefault(x => x.EvaluationTypeCategoryElementCode == code);
        }
        public void Edit(EvaluationTypeCategoryElement entity)
        {
            // The row must exist. A null item makes Entry throw, and a duplicate code makes
            // SingleOrDefault throw.
            var item = _context.EvaluationTypeCategoryElements.SingleOrDefault(c => c.EvaluationTypeCategoryElementCode == entity.EvaluationTypeCategoryElementCode);

            var r = _context.Entry(item);
            // Only properties whose values differ are marked modified.
            r.CurrentValues.SetValues(entity);


        }

        public void Remove(EvaluationTypeCategoryElement entity)
        {
            _context.EvaluationTypeCategoryElements.Remove(entity);
        }
    }
}
