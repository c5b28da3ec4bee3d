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
    /// Writes are staged on the shared context, and saving that context persists them.
    /// </summary>
    public class EvaluationTypeElementCategoryRepo : IEvaluationTypeElementCategoryRepo<EvaluationTypeElementCategory>
    {

        private PMSContext _context;
        public EvaluationTypeElementCategoryRepo(PMSContext context)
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
        public void Add(EvaluationTypeElementCategory entity)
        {
            // The set's name is used exactly as the context declares it.
            _context.EvaluationTypeElementCategorys.Add(entity);
        }

        public IEnumerable<EvaluationTypeElementCategory> GetAll()
        {
            return _context.EvaluationTypeElementCategorys.AsNoTracking().ToList();

        }

        public EvaluationTypeElementCategory GetById(int code)
        {
            return _context.EvaluationTypeElementCategorys.AsNoTracking().FirstOrDefault(x => x.EvaluationTypeElementCategoryCode == code);
        }
        public void Edit(EvaluationTypeElementCategory entity)
        {
            // The stored row must exist, since its creation fields are read next. A missing code
            // leaves item null and throws.
            var item = _context.EvaluationTypeElementCategorys.SingleOrDefault(c => c.EvaluationTypeElementCategoryCode == entity.EvaluationTypeElementCategoryCode);

            // Keeps the stored creation date and creator so SetValues below does not replace them
            // with the caller's values. This must happen before SetValues. Unlike evaluation
            // types, no Hijri creation date is kept here.
            entity.CreationDate = item.CreationDate;
            entity.CreatedBy = item.CreatedBy;

            var r = _context.Entry(item);
            r.CurrentValues.SetValues(entity);


        }

        public void Remove(EvaluationTypeElementCategory entity)
        {
            _context.EvaluationTypeElementCategorys.Remove(entity);
        }
    }
}
