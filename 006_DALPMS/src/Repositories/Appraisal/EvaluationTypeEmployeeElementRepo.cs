/*
 * Wraps the EF Core set of EvaluationTypeEmployeeElement entities in the PMSContext given to the
 * constructor. Reads are untracked; Add, Edit and Remove stage changes that are written only when
 * the same context is saved. Edit keeps the stored creation audit fields instead of the caller's.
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
    public class EvaluationTypeEmployeeElementRepo : IEvaluationTypeEmployeeElementRepo<EvaluationTypeEmployeeElement>
    {
        /// <summary>
        /// Set to null by Dispose, so a second Dispose call returns early.
        /// </summary>
        private PMSContext _context;
        public EvaluationTypeEmployeeElementRepo(PMSContext context)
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
        public void Add(EvaluationTypeEmployeeElement entity) => _context.EvaluationTypeEmployeeElements.Add(entity);

        public IEnumerable<EvaluationTypeEmployeeElement> GetAll() =>
            _context.EvaluationTypeEmployeeElements
            .AsNoTracking()
            .ToList();

        public EvaluationTypeEmployeeElement GetById(int code) =>
            _context.EvaluationTypeEmployeeElements
            .AsNoTracking()
            .FirstOrDefault(x => x.EvaluationTypeEmployeeElementCode == code);

        public void Edit(EvaluationTypeEmployeeElement entity)
        {
            var p = _context.EvaluationTypeEmployeeElements
                .SingleOrDefault(c => c.EvaluationTypeEmployeeElementCode == entity.EvaluationTypeEmployeeElementCode);
            // Overwrites the caller's values before SetValues, so the stored creator and creation
            // date survive: if entity arrives with a default CreationDate, the row keeps its
            // original one. This also changes the object the caller passed in.
            entity.CreationDate = p.CreationDate;
            entity.CreatedBy = p.CreatedBy;
            _context.Entry(p).CurrentValues.SetValues(entity);

        }

        public void Remove(EvaluationTypeEmployeeElement entity) => _context.EvaluationTypeEmployeeElements.Remove(entity);
    }
}
