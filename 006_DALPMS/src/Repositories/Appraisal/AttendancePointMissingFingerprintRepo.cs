/*
 * Stages adds, edits and removals of attendance point missing fingerprint rows on an injected
 * PMSContext, and reads them without tracking. GetAll loads the whole table into a list. Edit
 * copies every scalar value of the incoming entity onto the stored row. Nothing here saves the
 * context, and disposing the repository disposes it.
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
    public class AttendancePointMissingFingerprintRepo : IAttendancePointMissingFingerprintRepo< AttendancePointMissingFingerprint>, IDisposable
    {
        #region Private Fields
        private PMSContext _context;
        #endregion
        #region Public Constructors
        public AttendancePointMissingFingerprintRepo(PMSContext context)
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
        public void Add(AttendancePointMissingFingerprint entity)
        {
            // Only marks the entity Added. The insert happens when the context is saved.
            _context.AttendancePointMissingFingerprints.Add(entity);
        }
        #endregion
        #region GetAll
        public IEnumerable<AttendancePointMissingFingerprint> GetAll()
        {
            // ToList runs the query immediately and loads every row, so any filtering by the
            // caller happens in memory and the list stays usable after the context is disposed.
            return _context.AttendancePointMissingFingerprints
                           .AsNoTracking()
                           .ToList();
        }
        #endregion
        #region GetById
        public AttendancePointMissingFingerprint GetById(int code)
        {
            // Untracked lookup. Returns null when no row has the code.
            return _context.AttendancePointMissingFingerprints.AsNoTracking().FirstOrDefault(x => x.AttendancePointMissingFingerprintCode == code);
        }
        #endregion
        #region Edit
        public void Edit(AttendancePointMissingFingerprint entity)
        {
            // The code must match an existing row, because the loaded entity goes to Entry without
            // a null check. SetValues overwrites all scalar properties, including any creation
            // fields, and marks as Modified only those that differ.
            AttendancePointMissingFingerprint oldAttendancePointMissingFingerprint = _context.AttendancePointMissingFingerprints.SingleOrDefault(c => c.AttendancePointMissingFingerprintCode == entity.AttendancePointMissingFingerprintCode);
            _context.Entry(oldAttendancePointMissingFingerprint).CurrentValues.SetValues(entity);
        }
        #endregion
        #region Remove
        public void Remove(AttendancePointMissingFingerprint entity)
        {
            // An untracked entity is attached and marked Deleted. The delete runs on the next
            // save.
            _context.AttendancePointMissingFingerprints.Remove(entity);
        }

        #endregion
        #endregion
    }
}
