/*
 * Wraps the EF Core set of EvaluationTypeEmployeeElementDetail entities in a PMSContext supplied
 * at construction, which every method shares. Add, Edit and Remove only stage changes in the
 * context's change tracker and never save, so rows change only when that same context is saved.
 * Reads are untracked, and disposing the repository disposes the context.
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
    public class EvaluationTypeEmployeeElementDetailRepo : IEvaluationTypeEmployeeElementDetailRepo<EvaluationTypeEmployeeElementDetail>
    {
        private PMSContext _context;
        public EvaluationTypeEmployeeElementDetailRepo(PMSContext context)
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
            // Nothing is released when called from a finalizer, and a null context means disposal
            // already ran.
            if (!disposing) return;
            if (null == _context) return;
            _context.Dispose();
            _context = null;
        }
        public void Add(EvaluationTypeEmployeeElementDetail entity) => _context.EvaluationTypeEmployeeElementDetails.Add(entity);

        /// <summary>
        /// The query is deferred and runs when enumerated, so callers must enumerate it before the
        /// context is disposed.
        /// </summary>
        public IQueryable<EvaluationTypeEmployeeElementDetail> GetAll() =>
            _context.EvaluationTypeEmployeeElementDetails
            .AsNoTracking()
            .AsQueryable();

        public EvaluationTypeEmployeeElementDetail GetById(int code) =>
            _context.EvaluationTypeEmployeeElementDetails
            .AsNoTracking()
            .FirstOrDefault(x => x.EvaluationTypeEmployeeElementDetailCode == code);

        public void Edit(EvaluationTypeEmployeeElementDetail entity)
        {
            // Loaded with tracking so SetValues can mark the changed scalar properties Modified; a
            // row with this code must already exist.
            var p = _context.EvaluationTypeEmployeeElementDetails
                .SingleOrDefault(c => c.EvaluationTypeEmployeeElementDetailCode == entity.EvaluationTypeEmployeeElementDetailCode);
            _context.Entry(p).CurrentValues.SetValues(entity);

        }

        public void Remove(EvaluationTypeEmployeeElementDetail entity) => _context.EvaluationTypeEmployeeElementDetails.Remove(entity);
    }
}
