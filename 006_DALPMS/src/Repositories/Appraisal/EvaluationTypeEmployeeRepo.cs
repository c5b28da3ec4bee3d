/*
 * Wraps the EF Core set of EvaluationTypeEmployee entities in the PMSContext supplied at
 * construction, shared by every method. Add, Edit and Remove only stage changes on the context;
 * they are written when that context is saved.
 */
using DAL.PMS.ApplicationContext;
using DAL.PMS.Entities.Appraisal;
using DAL.PMS.IRepositories.Appraisal;
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DAL.PMS.Repositories.Appraisal
{
    public class EvaluationTypeEmployeeRepo : IEvaluationTypeEmployeeRepo<EvaluationTypeEmployee>
    {
        private PMSContext _context;
        public EvaluationTypeEmployeeRepo(PMSContext context)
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
            // Disposing releases the injected context too, so other users of that context can no
            // longer use it.
            if (!disposing) return;
            if (null == _context) return;
            _context.Dispose();
            _context = null;
        }
        public void Add(EvaluationTypeEmployee entity) => _context.EvaluationTypeEmployees.Add(entity);

        public IEnumerable<EvaluationTypeEmployee> GetAll() =>
            _context.EvaluationTypeEmployees
            .AsNoTracking()
            .ToList();

        public EvaluationTypeEmployee GetById(int code) =>
            _context.EvaluationTypeEmployees
            .AsNoTracking()
            .FirstOrDefault(x => x.EvaluationTypeEmployeeCode == code);

        public void Edit(EvaluationTypeEmployee entity)
        {
            // SingleOrDefault throws if more than one row shares the code; the row found is
            // tracked, so SetValues marks only differing properties Modified.
            var p = _context.EvaluationTypeEmployees
                .SingleOrDefault(c => c.EvaluationTypeEmployeeCode == entity.EvaluationTypeEmployeeCode);
            _context.Entry(p).CurrentValues.SetValues(entity);

        }

        public void Remove(EvaluationTypeEmployee entity) => _context.EvaluationTypeEmployees.Remove(entity);
    }
}
