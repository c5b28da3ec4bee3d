/*
 * Manages an attendance point setup together with its five child collections (vacations, time
 * permissions, penalties, missing fingerprints, short and late) on an injected PMSContext. Add and
 * Remove stage the children in their own sets alongside the parent. GetById loads the parent with
 * all five collections. Edit replaces each stored collection with the incoming one, then copies
 * the parent's scalar values. Nothing here saves; changes reach the database when the context is
 * saved. Disposing the repository disposes the context.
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
    public class AttendancePointSetupRepo : IAttendancePointSetupRepo<AttendancePointSetup>, IDisposable
    {
        #region Private Fields
        private PMSContext _context;
        #endregion
        #region Public Constructors
        public AttendancePointSetupRepo(PMSContext context)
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
        public void Add(AttendancePointSetup entity)
        {
            // Each of the five collections must be non-null, because AddRange throws on a null
            // argument. The children are staged before the parent, and all of them become inserts
            // on the next save.
            _context.AttendancePointVacations.AddRange(entity.AttendancePointVacations);
            _context.AttendancePointTimePermissions.AddRange(entity.AttendancePointTimePermissions);
            _context.AttendancePointPenalties.AddRange(entity.AttendancePointPenalties);
            _context.AttendancePointMissingFingerprints.AddRange(entity.AttendancePointMissingFingerprints);
            _context.AttendancePointShortAndLate.AddRange(entity.AttendancePointShortAndLate);
            _context.AttendancePointSetups.Add(entity);
        }
        #endregion
        #region GetAll
        public IQueryable<AttendancePointSetup> GetAll()
        {
            // Returns only the parent rows with nothing included, unlike GetById, so use GetById
            // when the children are needed.
            return _context.AttendancePointSetups
                           .AsNoTracking()
                           .AsQueryable();
        }
        #endregion
        #region GetById
        public AttendancePointSetup GetById(int code)
        {
            // Loads all five child collections with the parent, untracked, and returns null when
            // no setup has the code. An entity from here carries the children that Remove needs in
            // order to delete them.
            return _context.AttendancePointSetups.AsNoTracking()
                .Include(x => x.AttendancePointVacations).Include(x => x.AttendancePointTimePermissions).Include(x => x.AttendancePointPenalties)
                .Include(x => x.AttendancePointMissingFingerprints).Include(x => x.AttendancePointShortAndLate)
                .FirstOrDefault(x => x.AttendancePointSetupCode == code);
        }
        #endregion
        #region Edit
        public void Edit(AttendancePointSetup entity)
        {
            // The stored setup must exist, because its creation fields are read below without a
            // null check. SingleOrDefault throws if two rows share the code.
            AttendancePointSetup attendancePointSetup = _context.AttendancePointSetups.SingleOrDefault(c => c.AttendancePointSetupCode == entity.AttendancePointSetupCode);

            // Keeps the three stored creation fields, so the edit cannot alter them.
            entity.CreationDate = attendancePointSetup.CreationDate;
            entity.CreatedBy = attendancePointSetup.CreatedBy;
            entity.CreationDateHijri = attendancePointSetup.CreationDateHijri;


            // Each collection is replaced wholesale: the stored setup's children are marked
            // Deleted and the incoming ones Added, rather than matched and updated. For example,
            // three stored penalties edited with two incoming penalties give three deletes and two
            // inserts on save.
            _context.AttendancePointVacations.RemoveRange(attendancePointSetup.AttendancePointVacations);

            _context.AttendancePointVacations.AddRange(entity.AttendancePointVacations);

            _context.AttendancePointTimePermissions.RemoveRange(attendancePointSetup.AttendancePointTimePermissions);
            _context.AttendancePointTimePermissions.AddRange(entity.AttendancePointTimePermissions);

            _context.AttendancePointPenalties.RemoveRange(attendancePointSetup.AttendancePointPenalties);
            _context.AttendancePointPenalties.AddRange(entity.AttendancePointPenalties);

            _context.AttendancePointMissingFingerprints.RemoveRange(attendancePointSetup.AttendancePointMissingFingerprints);
            _context.AttendancePointMissingFingerprints.AddRange(entity.AttendancePointMissingFingerprints);

            _context.AttendancePointShortAndLate.RemoveRange(attendancePointSetup.AttendancePointShortAndLate);
            _context.AttendancePointShortAndLate.AddRange(entity.AttendancePointShortAndLate);
            // Runs last and copies only the parent's scalar properties. The child collections were
            // handled above.
            _context.Entry(attendancePointSetup).CurrentValues.SetValues(entity);
        }
        #endregion
        #region Remove
        public void Remove(AttendancePointSetup entity)
        {
            // Deletes only the children present in the passed entity's collections, so pass an
            // entity loaded with its children, such as one from GetById. The children are removed
            // before the parent.
            _context.AttendancePointVacations.RemoveRange(entity.AttendancePointVacations);
            _context.AttendancePointTimePermissions.RemoveRange(entity.AttendancePointTimePermissions);
            _context.AttendancePointPenalties.RemoveRange(entity.AttendancePointPenalties);
            _context.AttendancePointMissingFingerprints.RemoveRange(entity.AttendancePointMissingFingerprints);
            _context.AttendancePointShortAndLate.RemoveRange(entity.AttendancePointShortAndLate);
            _context.AttendancePointSetups.Remove(entity);
        }

        #endregion
        #endregion
    }
}
