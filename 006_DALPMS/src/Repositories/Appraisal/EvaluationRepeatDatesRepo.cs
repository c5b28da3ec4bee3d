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
    /// Changes are only staged on the context and are written when the shared context is saved.
    /// </summary>
    public class EvaluationRepeatDatesRepo : IEvaluationRepeatDatesRepo<EvaluationRepeatDates>
    {

        private PMSContext _context;
        public EvaluationRepeatDatesRepo(PMSContext context)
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
        public void Add(EvaluationRepeatDates entity)
        {
            _context.EvaluationRepeatDates.Add(entity);
        }

        public IEnumerable<EvaluationRepeatDates> GetAll()
        {
            // AsNoTracking returns detached copies, so changing them does not affect the context.
            // ToList runs the query right away.
            return _context.EvaluationRepeatDates.AsNoTracking().ToList();

        }

        public EvaluationRepeatDates GetById(int code)
        {
            return _context.EvaluationRepeatDates.AsNoTracking().FirstOrDefault(x => x.EvaluationRepeatDateCode == code);
        }
        public void Edit(EvaluationRepeatDates entity)
        {
            // SingleOrDefault throws if more than one row has this code and returns null if none
            // has. A null item makes Entry throw.
            var item = _context.EvaluationRepeatDates.SingleOrDefault(c => c.EvaluationRepeatDateCode == entity.EvaluationRepeatDateCode);

            var r = _context.Entry(item);
            // Copies the caller's scalar values onto the tracked row, so only the columns that
            // differ are marked modified.
            r.CurrentValues.SetValues(entity);


        }

        public void Remove(EvaluationRepeatDates entity)
        {
            _context.EvaluationRepeatDates.Remove(entity);
        }
    }
}
