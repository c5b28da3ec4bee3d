/*
 * Wraps the AppraisalCategoryDepartments set of a shared PMSContext for reads and staged writes.
 * Reads use AsNoTracking and materialize the results, so returned objects are detached from the
 * context. Writes only stage changes in the context, and nothing reaches the database until that
 * context saves. Disposing the repository also disposes the context it was given.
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
    public class AppraisalCategoryDepartmentRepo : IAppraisalCategoryDepartmentRepo<AppraisalCategoryDepartment>
    {
        private PMSContext _context;
        public AppraisalCategoryDepartmentRepo(PMSContext context)
        {
            _context = context;
        }
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        /// <summary>
        /// Releases the context once. Clearing the field makes a second Dispose return early, and a
        /// call with false touches nothing.
        /// </summary>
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
        public void Add(AppraisalCategoryDepartment entity)
        {
            _context.AppraisalCategoryDepartments.Add(entity);
        }
        
        public IEnumerable<AppraisalCategoryDepartment> GetAll()
        {
            return _context.AppraisalCategoryDepartments.AsNoTracking()
                .ToList();
        }

        /// <summary>
        /// Returns null when no row has the code. The result is untracked, so changing it does not
        /// mark anything for update.
        /// </summary>
        public AppraisalCategoryDepartment GetById(int code)
        {
            return _context.AppraisalCategoryDepartments.AsNoTracking()
                .FirstOrDefault(x => x.AppraisalCategoryDepartmentCode == code);
        }

        /// <summary>
        /// Loads the tracked row with the same code and copies the incoming scalar values onto it,
        /// so only properties whose values differ become modified. A row with that code must
        /// already exist.
        /// </summary>
        public void Edit(AppraisalCategoryDepartment entity)
        {
            var old = _context.AppraisalCategoryDepartments.SingleOrDefault(c => c.AppraisalCategoryDepartmentCode == entity.AppraisalCategoryDepartmentCode);

            _context.Entry(old).CurrentValues.SetValues(entity);
        }

        /// <summary>
        /// The entity must carry its key; EF Core attaches an untracked instance and marks it
        /// deleted.
        /// </summary>
        public void Remove(AppraisalCategoryDepartment entity)
        {
            _context.AppraisalCategoryDepartments.Remove(entity);
        }
        /// <summary>
        /// Matches DepartmentCode exactly; an unknown code yields an empty list.
        /// </summary>
        public IList<AppraisalCategoryDepartment> GetAllCategoryDepartmentByDepartmentCode(string departmentCode)
        {
            return _context.AppraisalCategoryDepartments.AsNoTracking()
                .Where(p => p.DepartmentCode == departmentCode)
                .ToList();
        }
    }
}
