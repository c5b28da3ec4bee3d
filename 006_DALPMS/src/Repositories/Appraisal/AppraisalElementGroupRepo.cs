/*
 * Stages creates, updates and deletes of appraisal element groups on an injected PMSContext, and
 * offers queries over them. None of these methods call SaveChanges, so staged changes reach the
 * database only when the context is saved elsewhere. Edit reloads the stored row and copies the
 * incoming values onto it, but keeps the stored creation audit fields. Disposing the repository
 * disposes the context it was given.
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
    public class AppraisalElementGroupRepo : IAppraisalElementGroupRepo<AppraisalElementGroup>, IDisposable
    {
        #region Private Fields
        /// <summary>
        /// The repository owns this context once it is passed in. Dispose disposes it and sets it
        /// to null, and after that no other method here can use it.
        /// </summary>
        private PMSContext _context;
        #endregion
        #region Public Constructors
        public AppraisalElementGroupRepo(PMSContext context)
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
            // When disposing is false nothing is released. The null check below makes a repeated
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
        public void Add(AppraisalElementGroup entity)
        {
            _context.AppraisalElementGroup.Add(entity);
        }
        #endregion
        #region GetAll
        public IQueryable<AppraisalElementGroup> GetAll()
        {
            return _context.AppraisalElementGroup
                           .AsNoTracking()
                           .AsQueryable();
        }
        #endregion
        #region GetById
        /// <summary>
        /// Unlike GetByIds, this query is tracked, so the returned entity is attached to the
        /// context and its changes are saved with it. Returns null when no row has the code.
        /// </summary>
        public AppraisalElementGroup GetById(int code)
        {
            return _context.AppraisalElementGroup.FirstOrDefault(x => x.AppraisalElementGroupCode == code);
        }
        #endregion
        #region GetByIds
        /// <summary>
        /// The query is deferred: the Contains filter becomes an SQL IN list only when the result
        /// is enumerated, so enumerate it before the context is disposed. An empty list yields no
        /// rows.
        /// </summary>
        public IEnumerable<AppraisalElementGroup> GetByIds(List<int> codes)
        {
            return _context.AppraisalElementGroup.AsNoTracking()
                           .Where(x => codes.Contains(x.AppraisalElementGroupCode));
        }
        #endregion
        #region Edit
        public void Edit(AppraisalElementGroup entity)
        {
            // The stored row must exist, because its Audit is read below without a null check.
            // SingleOrDefault also throws if two rows share the code.
            AppraisalElementGroup appraisalElementGroup = _context.AppraisalElementGroup.SingleOrDefault(c => c.AppraisalElementGroupCode == entity.AppraisalElementGroupCode);

            // Overwrites the incoming creation fields with the stored ones, so SetValues below
            // cannot change who created the row or when.
            entity.Audit.CreationDate = appraisalElementGroup.Audit.CreationDate;
            entity.Audit.CreatedBy = appraisalElementGroup.Audit.CreatedBy;
            _context.Entry(appraisalElementGroup).CurrentValues.SetValues(entity);
            // SetValues on the group copies only the group's own properties, so the Audit values
            // are copied through their own entry.
            _context.Entry(appraisalElementGroup.Audit).CurrentValues.SetValues(entity.Audit);
        }
        #endregion
        #region Remove
        public void Remove(AppraisalElementGroup entity)
        {
            _context.AppraisalElementGroup.Remove(entity);
        }
        #endregion
        #endregion
    }
}
