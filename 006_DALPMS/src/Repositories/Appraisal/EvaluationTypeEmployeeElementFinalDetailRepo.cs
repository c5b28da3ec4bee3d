/*
 * Wraps the EF Core set of EvaluationTypeEmployeeElementFinalDetail entities, keyed by
 * FinalDetailCode, in the PMSContext passed to the constructor. Add, Edit and Remove only stage
 * changes on that context's tracker; they are written when the context is saved. Disposing the
 * repository disposes the context and clears the field.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DAL.PMS.ApplicationContext;
using DAL.PMS.Entities.Appraisal;
using DAL.PMS.IRepositories.Appraisal;
using Microsoft.EntityFrameworkCore;
namespace DAL.PMS.Repositories.Appraisal
{
    public class EvaluationTypeEmployeeElementFinalDetailRepo : IEvaluationTypeEmployeeElementFinalDetailRepo<EvaluationTypeEmployeeElementFinalDetail>
    {
        private PMSContext _context;
        public EvaluationTypeEmployeeElementFinalDetailRepo(PMSContext context)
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
        public void Add(EvaluationTypeEmployeeElementFinalDetail entity) => _context.EvaluationTypeEmployeeElementFinalDetails.Add(entity);

        /// <summary>
        /// ToList runs the query at once, so the untracked list stays usable after the context is
        /// disposed.
        /// </summary>
        public IEnumerable<EvaluationTypeEmployeeElementFinalDetail> GetAll() =>
            _context.EvaluationTypeEmployeeElementFinalDetails
            .AsNoTracking()
            .ToList();

        /// <summary>
        /// Returns null when no row has this code; the result is untracked, so changing it has no
        /// effect until it is passed to Edit.
        /// </summary>
        public EvaluationTypeEmployeeElementFinalDetail GetById(int code) =>
            _context.EvaluationTypeEmployeeElementFinalDetails
            .AsNoTracking()
            .FirstOrDefault(x => x.FinalDetailCode == code);

        public void Edit(EvaluationTypeEmployeeElementFinalDetail entity)
        {
            var p = _context.EvaluationTypeEmployeeElementFinalDetails
                .SingleOrDefault(c => c.FinalDetailCode == entity.FinalDetailCode);
            // Copies the scalar values of entity onto the tracked row; navigation properties are
            // not copied.
            _context.Entry(p).CurrentValues.SetValues(entity);

        }

        public void Remove(EvaluationTypeEmployeeElementFinalDetail entity) => _context.EvaluationTypeEmployeeElementFinalDetails.Remove(entity);
    }
}
