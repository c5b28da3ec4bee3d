/*
 * Wraps the EF Core set of PromotionStatus entities in the PMSContext given to the constructor.
 * GetAll hands back a deferred query the caller can refine before it runs. Edit keeps the stored
 * creation audit fields, and changes are written only when the context is saved.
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
    public class PromotionStatusRepo : IPromotionStatusRepo<PromotionStatus>
    {
        private PMSContext _context;
        public PromotionStatusRepo(PMSContext context)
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
        public void Add(PromotionStatus entity) => _context.PromotionStatus.Add(entity);

        /// <summary>
        /// Filters added by the caller run in the database; the query must be enumerated before the
        /// context is disposed.
        /// </summary>
        public IQueryable<PromotionStatus> GetAll() =>
            _context.PromotionStatus
            .AsNoTracking()
            .AsQueryable();

        public PromotionStatus GetById(int code) =>
            _context.PromotionStatus
            .AsNoTracking()
            .FirstOrDefault(x => x.PromotionStatusCode == code);

        public void Edit(PromotionStatus entity)
        {
            var p = _context.PromotionStatus
                .SingleOrDefault(c => c.PromotionStatusCode == entity.PromotionStatusCode);
            // Copied from the stored row so SetValues leaves CreationDate and CreatedBy unchanged
            // whatever the caller sent.
            entity.CreationDate = p.CreationDate;
            entity.CreatedBy = p.CreatedBy;
            _context.Entry(p).CurrentValues.SetValues(entity);

        }

        public void Remove(PromotionStatus entity) => _context.PromotionStatus.Remove(entity);
    }
}
