using SharedKernel.Global.Entities;
using System;
using Microsoft.EntityFrameworkCore;
using DAL.Training.IRepositories;
using DAL.Training.Entities;
using DALTATO.ArchitectureBase.IRepositories;
using DALTATO.ExtensionMethods.Paging;
using SharedKernel.Training;
using DAL.Training.Model;
using DAL.Training.ApplicationContext;
using DALTATO.ExtensionMethods;

namespace DAL.Training.Repositories
{
    /// <summary>
    /// Repository implementation for managing course plan media entities.
    /// Handles CRUD operations for course plan media entities.
    /// </summary>
    public class CoursePlanMediaRepo : ICoursePlanMediaRepo<CoursePlanMedia>
    {
        #region Properties
        /// <summary>
        /// Database context for training operations
        /// </summary>
        TrainingContext? _context;
        #endregion

        #region Constructor
        /// <summary>
        /// Initializes a new instance of the CoursePlanMediaRepo class
        /// </summary>
        /// <param name="context">Training database context</param>
        public CoursePlanMediaRepo(TrainingContext context)
        {
            _context = context;
        }
        #endregion

        #region Dispose
        /// <summary>
        /// Disposes the repository and releases resources
        /// </summary>
        public void Dispose()
        {
            // The repository owns the context it was given, so disposing the repository also
            // disposes that context.
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Protected dispose method for proper disposal pattern
        /// </summary>
        /// <param name="disposing">Whether disposing is true or false</param>
        protected virtual void Dispose(bool disposing)
        {
            // Clearing the field makes a second Dispose call do nothing. Any other member called
            // after Dispose will hit a null context.
            if (!disposing) return;
            if (_context == null) return;

            _context.Dispose();
            _context = null;
        }
        #endregion

        #region Methods
        /// <summary>
        /// Adds a new course plan media entity to the database context
        /// </summary>
        /// <param name="entity">Course plan media entity to add</param>
        public void Add(CoursePlanMedia entity)
        {
            _context.CoursePlanMedias.Add(entity);
        }

        /// <summary>
        /// Edits an existing course plan media entity (interface implementation)
        /// </summary>
        /// <param name="entity">Course plan media entity to edit</param>
        void IDomainRepository<CoursePlanMedia>.Edit(CoursePlanMedia entity)
        {
            Edit(entity);
        }

        /// <summary>
        /// Edits an existing course plan media entity and returns the old file name if changed
        /// </summary>
        /// <param name="entity">Course plan media entity with updated values</param>
        /// <returns>Old file name if it was changed, empty string otherwise</returns>
        public string Edit(CoursePlanMedia entity)
        {
            // Reads the tracked row, so that SetValues below records only the columns that
            // actually differ.
            var item = _context.CoursePlanMedias.SingleOrDefault(c => c.CoursePlanMediaCode == entity.CoursePlanMediaCode);
            // Audit is a navigation the query above does not load. It must be loaded explicitly,
            // or item.Audit is null here and in the copy below.
            _context.Entry(item).Reference(p => p.Audit).Load();
            // The stored creation stamp is copied into the incoming entity before SetValues. This
            // keeps an edit from overwriting who created the row and when.
            entity.Audit.CreationDate = item.Audit.CreationDate;
            entity.Audit.CreatedBy = item.Audit.CreatedBy;
            // This must run before SetValues, because afterwards item.FileName already holds the
            // new name. Example: "a.pdf" replaced by "b.pdf" returns "a.pdf", and an unchanged
            // name returns an empty string.
            string oldFileName = item.FileName != entity.FileName ? item.FileName : string.Empty;
            _context.Entry(item).CurrentValues.SetValues(entity);
            // SetValues copies scalar values only, not navigations, so the audit entry is updated
            // on its own.
            _context.Entry(item.Audit).CurrentValues.SetValues(entity.Audit);
            return oldFileName;
        }

        /// <summary>
        /// Retrieves all course plan media entities with no tracking for read-only operations
        /// </summary>
        /// <returns>Collection of all course plan media entities</returns>
        public IEnumerable<CoursePlanMedia> GetAll()
        {
            return _context.CoursePlanMedias.AsNoTracking().ToList();
        }

        /// <summary>
        /// Retrieves course plan media entities based on search criteria with pagination support
        /// </summary>
        /// <param name="search">Search parameters including paging and filtering criteria</param>
        /// <returns>Paged result containing filtered course plan media entities</returns>
        public PagingResult<CoursePlanMedia> GetAllSearch(SearchCoursePlanMediaDto search)
        {
            var items = _context.CoursePlanMedias.AsNoTracking().AsQueryable();

            // The two modes are exclusive. Quick search ignores CoursePlanCode, and a plain search
            // ignores the quick search text.
            if (!search.IsQuickSearch)
            {
                items = items.WhereIf(search.CoursePlanCode != null, p => p.CoursePlanCode == search.CoursePlanCode);
            }
            else
            {
                // An empty or null quick search text leaves the query unfiltered, so every media
                // row is paged.
                if (search.IsQuickSearch && !string.IsNullOrEmpty(search.SrchQuickSearch))
                {
                    // Runs as one SQL query joined through CoursePlan to Course. A match in any
                    // one of the six text columns is enough, and case sensitivity follows the
                    // database collation.
                    items = items.Where(p =>
                          p.CoursePlan.Course.Arabic_Name.Contains(search.SrchQuickSearch)
                          || p.CoursePlan.Course.Name.Contains(search.SrchQuickSearch)
                          || p.CoursePlan.Course.CourseInfo.Contains(search.SrchQuickSearch)
                          || p.CoursePlan.Course.CourseDescription.Contains(search.SrchQuickSearch)
                          || p.CoursePlan.Course.CourseRequirments.Contains(search.SrchQuickSearch)
                          || p.CoursePlan.Course.CourseContents.Contains(search.SrchQuickSearch)
                          );
                }
            }
            return items.ToPagingResult(search.PagingRequest);
        }

        /// <summary>
        /// Retrieves a single course plan media entity by its unique identifier
        /// </summary>
        /// <param name="id">Unique identifier of the course plan media entity</param>
        /// <returns>Course plan media entity if found, null otherwise</returns>
        public CoursePlanMedia GetById(int id)
        {
            // The result is not tracked and is null when no row has this code.
            return _context.CoursePlanMedias.AsNoTracking().FirstOrDefault(x => x.CoursePlanMediaCode == id);
        }

        /// <summary>
        /// Removes a course plan media entity from the database context
        /// </summary>
        /// <param name="entity">Course plan media entity to remove</param>
        public void Remove(CoursePlanMedia entity)
        {
            _context.CoursePlanMedias.Remove(entity);
        }
        #endregion
    }
}
