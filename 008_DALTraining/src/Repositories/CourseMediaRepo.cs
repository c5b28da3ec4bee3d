/*
 * Stages add, edit and remove of course media rows on the TrainingContext it is given, without
 * saving them itself; the UnitOfWork's Commit saves them through the same context. Reads use
 * no-tracking queries, so entities they return are detached. Edit overwrites the stored row with
 * the caller's values but keeps the stored creation audit fields, and returns the previous file
 * name when it changed. Dispose disposes the context passed in, which is the UnitOfWork's shared
 * context when the repository came from there.
 */
using DAL.Training.ApplicationContext;
using DAL.Training.Entities;
using DAL.Training.IRepositories;
using DAL.Training.Model;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.ChangeTracking;
using SharedKernel.Global.Entities;
using SharedKernel.Training;
using DALTATO.ArchitectureBase.IRepositories;
using DALTATO.ExtensionMethods;
using DALTATO.ExtensionMethods.Paging;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DAL.Training.Repositories
{
    public class CourseMediaRepo : ICourseMediaRepo<CourseMedia>
    {
        private TrainingContext _context;
        public CourseMediaRepo(TrainingContext context)
        {
            _context = context;
        }
        #region Dispose
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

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
        #region Save Methods
        public void Add(CourseMedia entity)
        {
            _context.CourseMedias.Add(entity);
        }

        /// <summary>
        /// The explicit interface member forwards to the string-returning Edit and drops the old
        /// file name it returns.
        /// </summary>
        void IDomainRepository<CourseMedia>.Edit(CourseMedia entity)
        {
            Edit(entity);
        }

        public string Edit(CourseMedia entity)
        {
            // This is a tracking query, so the row found here is the one SaveChanges updates. A
            // row with this code must exist, because the steps below dereference it.
            var dbCourseMedia = _context.CourseMedias.SingleOrDefault(c => c.CourseMediaCode == entity.CourseMediaCode);
            // The Audit navigation is not loaded by the query above, so it is loaded explicitly
            // before its creation fields are read.
            _context.Entry(dbCourseMedia).Reference(p => p.Audit).Load();
            // The stored creation fields are copied into the incoming entity so that the SetValues
            // calls below do not replace them with whatever the caller sent.
            entity.Audit.CreationDate = dbCourseMedia.Audit.CreationDate;
            entity.Audit.CreatedBy = dbCourseMedia.Audit.CreatedBy;
            // For example, stored "a.pdf" and incoming "b.pdf" return "a.pdf". Equal names return
            // an empty string.
            var oldName = dbCourseMedia.FileName != entity.FileName ? dbCourseMedia.FileName : string.Empty;
            // SetValues copies scalar properties only, so the owned Audit entity needs its own
            // SetValues on the next line.
            _context.Entry(dbCourseMedia).CurrentValues.SetValues(entity);
            _context.Entry(dbCourseMedia.Audit).CurrentValues.SetValues(entity.Audit);
            return oldName;
        }
        #endregion
        #region Get Methods
        public IEnumerable<CourseMedia> GetAll()
        {
            return _context.CourseMedias.AsNoTracking().ToList();
        }

        public PagingResult<CourseMedia> GetAllSearch(SearchCourseMediaDto search)
        {
            var query = _context.CourseMedias.AsNoTracking().AsQueryable();
            


            // When not in quick-search mode, rows are filtered by course code only if one is
            // given. In quick-search mode with empty text, neither branch applies and all rows are
            // paged.
            if (!search.IsQuickSearch)
            {
                query = query.WhereIf(search.CourseCode.HasValue, p => p.CourseCode == search.CourseCode);



            }
            else if (search.IsQuickSearch && !string.IsNullOrEmpty(search.SrchQuickSearch))
            {
                // A row matches when the text appears in any of the six text columns of its
                // course.
                query = query.Where(p => p.Course.Arabic_Name.Contains(search.SrchQuickSearch)
               || p.Course.Name.Contains(search.SrchQuickSearch)
               || p.Course.CourseInfo.Contains(search.SrchQuickSearch)
               || p.Course.CourseDescription.Contains(search.SrchQuickSearch)
               || p.Course.CourseRequirments.Contains(search.SrchQuickSearch)
               || p.Course.CourseContents.Contains(search.SrchQuickSearch)
              );
            }

            return query.ToPagingResult(search.PagingRequest);
        }


        public CourseMedia GetById(int id)
        {
            // Returns null when no row has this code.
            return _context.CourseMedias.AsNoTracking().FirstOrDefault(x => x.CourseMediaCode == id);
        }
        #endregion
        #region Remove Methods
        public void Remove(CourseMedia entity)
        {
            // Marks the entity Deleted. A detached entity, such as one from GetById, is attached
            // first by EF Core.
            _context.CourseMedias.Remove(entity);
        }
        #endregion
    }
}
