#region using System.Linq.Expressions;
using DAL.PMS.ApplicationContext;
using DAL.PMS.Entities.Appraisal;
using DAL.PMS.IRepositories.Appraisal;
using Microsoft.EntityFrameworkCore;
using System;
using System.Linq;
#endregion using System.Linq.Expressions;
namespace DAL.PMS.Repositories.Appraisal
{
    /// <summary>
    /// Read-only repository that exposes queries and stages nothing on the context.
    /// </summary>
    public class AppraisalElementSectionRepo : IAppraisalElementSectionRepo<AppraisalElementSection>, IDisposable
    {
        #region Private Fields
        private PMSContext _context;
        #endregion
        #region Public Constructors
        public AppraisalElementSectionRepo(PMSContext context)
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
        /// <summary>
        /// Disposes the injected context and clears the field so a second call does nothing.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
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
        #region GetAll
        /// <summary>
        /// The query is deferred and untracked, and any filters the caller adds run in SQL.
        /// </summary>
        public IQueryable<AppraisalElementSection> GetAll()
        {
            return _context.AppraisalElementSections
                            .AsNoTracking()
                            .AsQueryable();
        }
        #endregion
        #region GetById
        public AppraisalElementSection GetById(int code)
        {
            // Returns null when no row has this code.
            return _context.AppraisalElementSections.AsNoTracking().FirstOrDefault(x => x.AppraisalElementSectionCode == code);
        }
        #endregion
        #endregion
    }
}
