/*
 * Wraps the EF Core set of EvaluationTypeSetup entities, keyed by EvaluationTypeCode, in the
 * PMSContext passed to the constructor. Reads are untracked; Add, Edit and Remove stage changes
 * that reach the database when that context is saved.
 */
using DAL.PMS.ApplicationContext;
using DAL.PMS.Entities.Appraisal;
using DAL.PMS.IRepositories.Appraisal;
using DAL.PMS.Repositories;
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DAL.PMS.Repositories.Appraisal
{
    public class EvaluationTypeSetupRepo : IEvaluationTypeSetupRepo<EvaluationTypeSetup>
    {
        private PMSContext _context;
        public EvaluationTypeSetupRepo(PMSContext context)
        {
               _context = context;
        }

        public void Dispose()
        {
           this.Dispose(true);
           GC.SuppressFinalize(this);

        }
        protected virtual void Dispose(bool disposing)
        {
            if (!disposing) return;
            if (null == _context) return;
            _context.Dispose();
            _context = null;
        }
        public void Add(EvaluationTypeSetup entity) => _context.EvaluationTypeSetup.Add(entity);

        /// <summary>
        /// Materialised with ToList, so the result survives disposal of the context.
        /// </summary>
        public IEnumerable<EvaluationTypeSetup> GetAll() =>
            _context.EvaluationTypeSetup
            .AsNoTracking()
            .ToList();

        /// <summary>
        /// Returns null when no setup has this code.
        /// </summary>
        public EvaluationTypeSetup GetById(int code) =>
            _context.EvaluationTypeSetup
            .AsNoTracking()
            .FirstOrDefault(x => x.EvaluationTypeCode == code);

        public void Edit(EvaluationTypeSetup entity)
        {
            var p = _context.EvaluationTypeSetup
                .SingleOrDefault(c => c.EvaluationTypeCode == entity.EvaluationTypeCode);
            _context.Entry(p).CurrentValues.SetValues(entity);

        }

        /// <summary>
        /// An untracked entity, such as one from GetById, is attached and marked Deleted; the row
        /// goes when the context is saved.
        /// </summary>
        public void Remove(EvaluationTypeSetup entity) => _context.EvaluationTypeSetup.Remove(entity);
    }
}
