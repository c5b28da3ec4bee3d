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
    /// None of these methods calls SaveChanges, so added, edited and removed period months reach
    /// the database only when the shared context is saved.
    /// </summary>
    public class EvaluationPeriodMonthRepo : IEvaluationPeriodMonthRepo<EvaluationPeriodMonth>
    {

        private PMSContext _context;
        public EvaluationPeriodMonthRepo(PMSContext context)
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

            // This disposes the context passed to the constructor, so anything else sharing it
            // cannot use it afterwards. Clearing the field makes a second Dispose do nothing.
            _context.Dispose();
            _context = null;
        }
        public void Add(EvaluationPeriodMonth entity)
        {
            _context.EvaluationPeriodMonths.Add(entity);
        }

        public IEnumerable<EvaluationPeriodMonth> GetAll()
        {
            return _context.EvaluationPeriodMonths.AsNoTracking().ToList();

        }

        public EvaluationPeriodMonth GetById(int code)
        {
            return _context.EvaluationPeriodMonths.AsNoTracking().FirstOrDefault(x => x.EvaluationPeriodMonthCode == code);
        }
        public void Edit(EvaluationPeriodMonth entity)
        {
            // A row with this code must exist. Otherwise item is null and Entry throws.
            var item = _context.EvaluationPeriodMonths.SingleOrDefault(c => c.EvaluationPeriodMonthCode == entity.EvaluationPeriodMonthCode);

            var r = _context.Entry(item);
            r.CurrentValues.SetValues(entity);


        }

        public void Remove(EvaluationPeriodMonth entity)
        {
            _context.EvaluationPeriodMonths.Remove(entity);
        }
    }
}
