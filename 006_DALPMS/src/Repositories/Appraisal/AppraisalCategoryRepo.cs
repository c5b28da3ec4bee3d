/*
 * Manages AppraisalCategory rows together with their child AppraisalCategoryTypes, and replaces a
 * department's set of AppraisalCategoryDepartment rows. Each write stages the parent and its type
 * collection in the same PMSContext, so both are persisted together when the context saves. Edit
 * keeps the stored creation audit fields. SaveRange replaces a department's assignments as a whole
 * instead of merging them.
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
    public class AppraisalCategoryRepo : IAppraisalCategoryRepo<AppraisalCategory>
    {
        private PMSContext _context;
        public AppraisalCategoryRepo(PMSContext context)
        {
            _context = context;
        }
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
        /// <summary>
        /// The child types are added explicitly alongside the parent, so each one in the collection
        /// is tracked as new.
        /// </summary>
        public void Add(AppraisalCategory entity)
        {
            _context.AppraisalCategoryTypes.AddRange(entity.AppraisalCategoryTypes);
            _context.AppraisalCategories.Add(entity);
        }
        /// <summary>
        /// Expects a category with this code to exist. The creation fields are copied from the
        /// stored row first, so SetValues does not overwrite them with whatever the caller sent.
        /// The types reachable from the stored row are then deleted and the incoming ones added,
        /// which replaces the collection rather than merging it.
        /// </summary>
        public void Edit(AppraisalCategory entity)
        {
            var old = _context.AppraisalCategories.SingleOrDefault(c => c.AppraisalCategoryCode == entity.AppraisalCategoryCode);

            entity.CreationDate = old.CreationDate;
            entity.CreatedBy = old.CreatedBy;
            entity.CreationDateHijri = old.CreationDateHijri;

            _context.AppraisalCategoryTypes.RemoveRange(old.AppraisalCategoryTypes);
            _context.AppraisalCategoryTypes.AddRange(entity.AppraisalCategoryTypes);

            _context.Entry(old).CurrentValues.SetValues(entity);
        }

        /// <summary>
        /// Returns an unexecuted, untracked query, so callers can filter or page before it reaches
        /// the database.
        /// </summary>
        public IQueryable<AppraisalCategory> GetAll()
        {
            return _context.AppraisalCategories.AsNoTracking();
        }

        /// <summary>
        /// Unlike GetAll, this result is tracked, so it can be modified in place or passed straight
        /// to Remove.
        /// </summary>
        public AppraisalCategory GetById(int safeCode)
        {
            return _context.AppraisalCategories.FirstOrDefault(x => x.AppraisalCategoryCode == safeCode);
        }

        /// <summary>
        /// The types are removed together with the category, so parent and children are deleted in
        /// the same save.
        /// </summary>
        public void Remove(AppraisalCategory entity)
        {
            _context.AppraisalCategoryTypes.RemoveRange(entity.AppraisalCategoryTypes);
            _context.AppraisalCategories.Remove(entity);
        }

        /// <summary>
        /// Every item is taken to belong to the first item's DepartmentCode, so the list must not
        /// be empty. Example: department D stores rows A and B and the input holds C. A and B are
        /// marked deleted and C is added, which leaves only C after saving.
        /// </summary>
        public void SaveRange(List<AppraisalCategoryDepartment> lstAppraisalCategoryDepartment)
        {
            string departmentCode = lstAppraisalCategoryDepartment[0].DepartmentCode;
            var old = _context.AppraisalCategoryDepartments.Where(p => p.DepartmentCode == departmentCode);
            _context.AppraisalCategoryDepartments.RemoveRange(old);
            _context.AppraisalCategoryDepartments.AddRange(lstAppraisalCategoryDepartment);
        }
    }
}
