/*
 * Stages adds, edits and removals of attendance point penalties on an injected PMSContext. It
 * offers a composable untracked query and a lookup by code. Edit copies the incoming scalar values
 * onto the stored row. Nothing here saves the context, and disposing the repository disposes it.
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
    public class AttendancePointPenaltyRepo : IAttendancePointPenaltyRepo<AttendancePointPenalty>, IDisposable
    {
        #region Private Fields
        private PMSContext _context;
        #endregion
        #region Public Constructors
        public AttendancePointPenaltyRepo(PMSContext context)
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
        public void Add(AttendancePointPenalty entity)
        {
            // Only marks the penalty Added. The insert happens when the context is saved.
            _context.AttendancePointPenalties.Add(entity);
        }
        #endregion
        #region GetAll
        public IQueryable<AttendancePointPenalty> GetAll()
        {
            // The query is deferred and untracked, so callers can compose filters that run in SQL.
            // It must be enumerated before the context is disposed.
            return _context.AttendancePointPenalties
                           .AsNoTracking()
                           .AsQueryable();
        }
        #endregion
        #region GetById
        public AttendancePointPenalty GetById(int code)
        {
            // Untracked lookup. Returns null when no penalty has the code.
            return _context.AttendancePointPenalties.AsNoTracking().FirstOrDefault ( x => x.AttendancePointPenaltyCode == code);
        }
        #endregion
        #region Edit
        public void Edit(AttendancePointPenalty entity)
        {
            // The penalty must already exist, because the loaded row goes to Entry without a null
            // check. SetValues marks as Modified only the properties whose values differ.
            AttendancePointPenalty oldAttendancePointPenalty = _context.AttendancePointPenalties.SingleOrDefault(c => c.AttendancePointPenaltyCode == entity.AttendancePointPenaltyCode);
            _context.Entry(oldAttendancePointPenalty).CurrentValues.SetValues(entity);
        }
        #endregion
        #region Remove
        public void Remove(AttendancePointPenalty entity)
        {
            // An untracked entity is attached and marked Deleted. The delete runs on the next
            // save.
            _context.AttendancePointPenalties.Remove(entity);
        }

        #endregion
        #endregion
    }
}
