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
    /// Add, Edit and Remove stage changes on the shared context. Nothing here saves them.
    /// </summary>
    public class EvaluationTypeCategoryRepo : IEvaluationTypeCategoryRepo<EvaluationTypeCategory>
    {

        private PMSContext _context;
        public EvaluationTypeCategoryRepo(PMSContext context)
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

            _context.Dispose();
            _context = null;
        }
        public void Add(EvaluationTypeCategory entity)
        {
            _context.EvaluationTypeCategories.Add(entity);
        }

        public IQueryable<EvaluationTypeCategory> GetAll()
        {
            // Unlike the other repositories, this returns a query that has not run yet. It runs
            // each time it is enumerated, callers' filters become part of the SQL, and enumerating
            // it after the context is disposed fails.
            return _context.EvaluationTypeCategories.AsNoTracking().AsQueryable();

        }

        public EvaluationTypeCategory GetById(int code)
        {
            return _context.EvaluationTypeCategories.AsNoTracking().FirstOrDefault(x => x.EvaluationTypeCategoryCode == code);
        }
        public void Edit(EvaluationTypeCategory entity)
        {
            // If no row has this code, item is null and Entry throws.
            var item = _context.EvaluationTypeCategories.SingleOrDefault(c => c.EvaluationTypeCategoryCode == entity.EvaluationTypeCategoryCode);

            var r = _context.Entry(item);
            r.CurrentValues.SetValues(entity);


        }

        public void Remove(EvaluationTypeCategory entity)
        {
            _context.EvaluationTypeCategories.Remove(entity);
        }
    }
}
