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
    /// This class stages changes only. Nothing is saved here, so callers must save the shared
    /// context to persist an add, edit or remove.
    /// </summary>
    public class EvaluationTypeAllowedEvaluateRepo : IEvaluationTypeAllowedEvaluateRepo<EvaluationTypeAllowedEvaluate>
    {

        private PMSContext _context;
        public EvaluationTypeAllowedEvaluateRepo(PMSContext context)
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

            // This disposes a context this class did not create. Setting the field to null lets
            // Dispose be called twice without error.
            _context.Dispose();
            _context = null;
        }
        public void Add(EvaluationTypeAllowedEvaluate entity)
        {
            _context.EvaluationTypeAllowedEvaluate.Add(entity);
        }

        public IEnumerable<EvaluationTypeAllowedEvaluate> GetAll()
        {
            return _context.EvaluationTypeAllowedEvaluate.AsNoTracking().ToList();

        }

        public EvaluationTypeAllowedEvaluate GetById(int code)
        {
            // Returns null when no row has this code. The result is untracked, so it can later be
            // passed to Edit, which loads its own tracked copy.
            return _context.EvaluationTypeAllowedEvaluate.AsNoTracking().FirstOrDefault(x => x.EvaluationTypeAllowedEvaluateCode == code);
        }
        public void Edit(EvaluationTypeAllowedEvaluate entity)
        {
            var item = _context.EvaluationTypeAllowedEvaluate.SingleOrDefault(c => c.EvaluationTypeAllowedEvaluateCode == entity.EvaluationTypeAllowedEvaluateCode);

            var r = _context.Entry(item);
            // Only scalar values are copied, so navigation properties on the incoming entity are
            // ignored.
            r.CurrentValues.SetValues(entity);


        }

        public void Remove(EvaluationTypeAllowedEvaluate entity)
        {
            _context.EvaluationTypeAllowedEvaluate.Remove(entity);
        }
    }
}
