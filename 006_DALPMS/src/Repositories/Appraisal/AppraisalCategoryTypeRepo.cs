/*
 * Stages adds, updates and deletes of AppraisalCategoryType rows on an injected PMSContext and
 * reads them back. Nothing here calls SaveChanges, so each change stays pending in the context
 * until the caller saves it.
 */
using DAL.PMS.ApplicationContext;
using DAL.PMS.Entities.Appraisal;
using DAL.PMS.IRepositories.Appraisal;
using Microsoft.EntityFrameworkCore;
using System.Linq.Expressions;

namespace DAL.PMS.Repositories.Appraisal
{
    public class AppraisalCategoryTypeRepo : IAppraisalCategoryTypeRepo<AppraisalCategoryType>
    {
        private PMSContext _context;

        public AppraisalCategoryTypeRepo(PMSContext context)
        {
            _context = context;
        }

        /// <summary>
        /// Disposes the injected context itself, so any other holder of that same instance loses it
        /// too. A second call finds the field null and returns.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (!disposing)
            {
                return;
            }

            if (_context == null)
            {
                return;
            }

            _context.Dispose();
            _context = null;
        }
        public void Add(AppraisalCategoryType entity)
        {
            _context.AppraisalCategoryTypes.Add(entity);
        }

        /// <summary>
        /// Unlike GetById, this read is tracked and runs at once, loading every row into a list.
        /// </summary>
        public IEnumerable<AppraisalCategoryType> GetAll()
        {
            return _context.AppraisalCategoryTypes.ToList();
        }

        public AppraisalCategoryType? GetById(int code)
        {
            return _context.AppraisalCategoryTypes.AsNoTracking().FirstOrDefault(x => x.AppraisalCategoryTypeCode == code);
        }

        public void Edit(AppraisalCategoryType entity)
        {
            // Loads the stored row tracked, then copies each scalar property of the incoming
            // entity onto it. EF marks only the columns whose values differ as modified.
            AppraisalCategoryType newEntity = _context.AppraisalCategoryTypes.SingleOrDefault(c => c.AppraisalCategoryTypeCode == entity.AppraisalCategoryTypeCode);
            _context.Entry(newEntity).CurrentValues.SetValues(entity);
        }

        public void Remove(AppraisalCategoryType entity)
        {
            _context.AppraisalCategoryTypes.Remove(entity);
        }
    }
}
