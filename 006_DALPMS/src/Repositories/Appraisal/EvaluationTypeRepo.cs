using DAL.PMS.ApplicationContext;
using DAL.PMS.IRepositories.Appraisal;
using DAL.PMS.Entities.Appraisal;
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DAL.PMS.Repositories.Appraisal
{
    public class EvaluationTypeRepo : IEvaluationTypeRepo<EvaluationType>
    {

        private PMSContext _context;
        public EvaluationTypeRepo(PMSContext context)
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
        public void Add(EvaluationType entity)
        {
            _context.EvaluationTypes.Add(entity);
        }

        public IEnumerable<EvaluationType> GetAll()
        {
            return _context.EvaluationTypes.AsNoTracking().ToList();

        }

        public EvaluationType GetById(int code)
        {
            return _context.EvaluationTypes.AsNoTracking().FirstOrDefault(x => x.EvaluationTypeCode == code);
        }
        public void Edit(EvaluationType entity)
        {
            // The stored row must exist, because its creation fields are read below.
            var item = _context.EvaluationTypes.SingleOrDefault(c => c.EvaluationTypeCode == entity.EvaluationTypeCode);

            // The stored creation details are copied onto the incoming entity before SetValues.
            // Without this, SetValues would overwrite them with whatever the caller sent. This
            // must stay ahead of SetValues.
            entity.CreationDate = item.CreationDate;
            entity.CreatedBy = item.CreatedBy;
            entity.CreationDateHijri = item.CreationDateHijri;

            var r = _context.Entry(item);
            r.CurrentValues.SetValues(entity);


        }

        /// <summary>
        /// Remove marks the entity Deleted, attaching an untracked instance first. The row goes
        /// only when the context is saved.
        /// </summary>
        public void Remove(EvaluationType entity)
        {
            _context.EvaluationTypes.Remove(entity);
        }
    }
}
