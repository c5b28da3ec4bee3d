/*
 * Stages adds, edits and removals of appraisal levels on an injected PMSContext, and reads them
 * without tracking. Edit keeps the stored creation date and creator and takes every other value
 * from the incoming entity. Nothing here saves the context, and disposing the repository disposes
 * it.
 */
#region using System.Linq.Expressions;
using DAL.PMS.ApplicationContext;
using DAL.PMS.Entities.Appraisal;
using DAL.PMS.IRepositories.Appraisal;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.ChangeTracking;
using System;
using System.Linq;
using System.Linq.Expressions;
#endregion using System.Linq.Expressions;
namespace DAL.PMS.Repositories.Appraisal
{
    public class AppraisallevelRepo : IAppraisallevelRepo<Appraisallevel>, IDisposable
    {
        #region Private Fields
        private PMSContext _context;
        #endregion
        #region Public Constructors
        public AppraisallevelRepo(PMSContext context)
        {
            _context = context;
        }
        #endregion
        #region Implementing IDisposable
        #region Public Methods
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion
        #region Protected Methods
        protected virtual void Dispose(bool disposing)
        {
            // With disposing false nothing is released, and the null check makes a repeated
            // Dispose a no-op.
            if (!disposing)
                return;
            if (_context == null)
                return;
            _context.Dispose();
            _context = null;
        }
        #endregion
        #endregion
        #region Public Methods
        #region Add
        public void Add(Appraisallevel entity)
        {
            // Only marks the entity Added. The insert happens when the context is saved.
            _context.Appraisallevels.Add(entity);
        }
        #endregion
        #region GetAll
        public IQueryable<Appraisallevel> GetAll()
        {
            return _context.Appraisallevels
                           .AsNoTracking()
                           .AsQueryable();
        }
        #endregion
        #region GetById
        public Appraisallevel GetById(int code)
        {
            // Untracked lookup. Returns null when no level has the code.
            return _context.Appraisallevels.AsNoTracking().FirstOrDefault(x => x.AppraisallevelCode == code);
        }
        #endregion
        #region Edit
        public void Edit(Appraisallevel entity)
        {
            // The stored level must exist, because its fields are read below without a null check.
            // SingleOrDefault throws if two rows share the code.
            Appraisallevel appraisallevel = _context.Appraisallevels.SingleOrDefault(c => c.AppraisallevelCode == entity.AppraisallevelCode);

            // Keeps the stored CreationDate and CreatedBy, so an edit cannot rewrite them. Every
            // other scalar property comes from the incoming entity.
            entity.CreationDate = appraisallevel.CreationDate;
            entity.CreatedBy = appraisallevel.CreatedBy;
            _context.Entry(appraisallevel).CurrentValues.SetValues(entity);
        }
        #endregion
        #region Remove
        public void Remove(Appraisallevel entity)
        {
            // An untracked entity, such as one from GetById, is attached and marked Deleted. The
            // row goes on the next save.
            _context.Appraisallevels.Remove(entity);
        }
        #endregion
        #endregion
    }
}
