/*
 * Stages adds, edits and removals of appraisal element positions on an injected PMSContext, and
 * reads them without tracking. Nothing here calls SaveChanges, so changes are only staged until
 * the context is saved. Edit copies every scalar value of the incoming entity onto the stored row,
 * and keeps back no audit fields. Disposing the repository disposes the context.
 */
#region using System.Linq.Expressions;
using DAL.PMS.ApplicationContext;
using DAL.PMS.Entities.Appraisal;
using DAL.PMS.IRepositories.Appraisal;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.ChangeTracking;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
#endregion using System.Linq.Expressions;
namespace DAL.PMS.Repositories.Appraisal
{
    public class AppraisalElementPositionRepo : IAppraisalElementPositionRepo<AppraisalElementPosition>, IDisposable
    {
        #region Private Fields
        private PMSContext _context;
        #endregion
        #region Public Constructors
        public AppraisalElementPositionRepo(PMSContext context)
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
            // With disposing false nothing is released, and the null check makes a second Dispose
            // a no-op.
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
        public void Add(AppraisalElementPosition entity)
        {
            _context.AppraisalElementPositions.Add(entity);
        }
        #endregion
        #region GetAll
        public IEnumerable<AppraisalElementPosition> GetAll()
        {
            // ToList runs the query at once and loads every row. This differs from GetAll in
            // AppraisalElementGroupRepo, so callers here filter in memory.
            return _context.AppraisalElementPositions
                           .AsNoTracking()
                           .ToList();
        }
        #endregion
        #region GetById
        public AppraisalElementPosition GetById(int code)
        {
            return _context.AppraisalElementPositions.AsNoTracking().FirstOrDefault(x => x.AppraisalElementPositionCode == code);
        }
        #endregion
        #region Edit
        public void Edit(AppraisalElementPosition entity)
        {
            // The code must match an existing row, because the loaded tracked entity goes to Entry
            // without a null check. SetValues then marks as Modified only the properties whose
            // values differ.
            AppraisalElementPosition appraisalElementposition = _context.AppraisalElementPositions.SingleOrDefault(c => c.AppraisalElementPositionCode == entity.AppraisalElementPositionCode);
            _context.Entry(appraisalElementposition).CurrentValues.SetValues(entity);
        }
        #endregion
        #region Remove
        public void Remove(AppraisalElementPosition entity)
        {
            // An entity from GetById is untracked. Remove attaches it and marks it Deleted, and
            // the row is deleted on the next save.
            _context.AppraisalElementPositions.Remove(entity);
        }

        #endregion
        #endregion
    }
}
