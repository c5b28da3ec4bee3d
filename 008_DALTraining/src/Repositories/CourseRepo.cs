/*
 * Stores and queries training courses through a TrainingContext and keeps each course's media and
 * outline rows in step with the course. Add, Edit and Remove only stage changes on the context.
 * Nothing here calls SaveChanges, so the caller commits them. Reads use AsNoTracking and return
 * detached courses. Before outline rows reach the context on add or edit, any whose ParentCode is
 * Guid.Empty are rewritten to a null parent.
 */
using DAL.Training.ApplicationContext;
using DAL.Training.Entities;
using DAL.Training.IRepositories;
using DAL.Training.Model;
using Microsoft.EntityFrameworkCore;
using DALTATO.ArchitectureBase.IRepositories;
using DALTATO.ExtensionMethods;
using DALTATO.ExtensionMethods.Paging;

namespace DAL.Training.Repositories
{
    public class CourseRepo : ICourseRepo<Course>, IDisposable
    {
        /// <summary>
        /// Disposing the repo disposes this context as well. The field is then set to null so a
        /// repeated Dispose returns early.
        /// </summary>
        private TrainingContext _context;

        public CourseRepo(TrainingContext context)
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
            // Only the explicit Dispose path releases the context; with disposing false nothing is
            // touched.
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
        /// Adds the course with its media and outline children. An outline whose ParentCode is
        /// Guid.Empty is stored with a null parent.
        /// </summary>
        public void Add(Course entity)
        {
            _context.Courses.Add(entity);
            _context.CourseMedias.AddRange(entity.CourseMedias);


            entity.CourseOutLines.Where(p => p.ParentCode == Guid.Empty).ToList().ForEach(p =>
            {

                p.ParentCode = null;
            });

            _context.CourseOutLines.AddRange(entity.CourseOutLines);
        }

        /// <summary>
        /// Updates the tracked database course from the incoming entity. The stored Audit row is
        /// loaded first, and its CreationDate and CreatedBy are copied onto the incoming Audit, so
        /// SetValues keeps the original creator instead of what the caller sent.
        /// </summary>
        public void Edit(Course entity)
        {
            var dbCourse = _context.Courses.SingleOrDefault(c => c.CourseCode == entity.CourseCode);


            _context.Entry(dbCourse).Reference(p => p.Audit).Load();
            entity.Audit.CreationDate = dbCourse.Audit.CreationDate;
            entity.Audit.CreatedBy = dbCourse.Audit.CreatedBy;

            _context.Entry(dbCourse).CurrentValues.SetValues(entity);
            _context.Entry(dbCourse.Audit).CurrentValues.SetValues(entity.Audit);



            entity.CourseOutLines.Where(p => p.ParentCode == Guid.Empty).ToList().ForEach(p =>
            {
                p.ParentCode = null;
            });


            // Outlines are matched by CourseOutLineCode. For example, stored codes {A, B} and
            // incoming {B, C} give A to remove and C to add, and the Join below updates B in
            // place.
            var outLineToRemove = dbCourse.CourseOutLines.Where(p => !entity.CourseOutLines.Select(x => x.CourseOutLineCode).Contains(p.CourseOutLineCode)).ToList();
            var outLineToAdd = entity.CourseOutLines.Where(p => !dbCourse.CourseOutLines.Select(x => x.CourseOutLineCode).Contains(p.CourseOutLineCode)).ToList();

            entity.CourseOutLines.Join(dbCourse.CourseOutLines,
                e => e.CourseOutLineCode,
                dbE => dbE.CourseOutLineCode,
                (e, dbE) => e).ToList().ForEach(e =>
                {
                    // SetValues copies the incoming scalar values onto the tracked stored outline,
                    // so only columns whose values differ are marked modified.
                    _context.Entry(dbCourse.CourseOutLines.SingleOrDefault(x => x.CourseOutLineCode == e.CourseOutLineCode)
                     ).CurrentValues.SetValues(e);
                });

            _context.CourseOutLines.AddRange(outLineToAdd);
            _context.CourseOutLines.RemoveRange(outLineToRemove);
        }

        public IEnumerable<Course> GetAll()
        {
            return _context.Courses.AsNoTracking().ToList();
        }

        /// <summary>
        /// With a null code, WhereIf is given false for the category filter, so no category
        /// condition is applied.
        /// </summary>
        public IEnumerable<Course> GetByCourseCategoryCode(int? courseCategoryCode)
        {
            return _context.Courses
                .AsNoTracking()
                .WhereIf(courseCategoryCode != null, p => p.CourseCategoryCode == courseCategoryCode)
                .ToList();
        }

        /// <summary>
        /// Each search field adds its filter only when it is set. The quick search text is matched
        /// as a substring against the Arabic and English names and the four text columns, and a
        /// match in any one keeps the course. ToPagingResult then cuts the result into a page using
        /// search.PagingRequest.
        /// </summary>
        public PagingResult<Course> GetAllSearch(SearchCourseDto search)
        {
            return _context.Courses.AsNoTracking()
                .WhereIf(search.CourseCategoryCode != null, p => p.CourseCategoryCode == search.CourseCategoryCode)
                 .WhereIf(search.CourseLevel != null, p => p.CourseLevel == search.CourseLevel)
                .WhereIf(!string.IsNullOrEmpty(search.SrchQuickSearch),
                p => p.Arabic_Name.Contains(search.SrchQuickSearch)
                || p.Name.Contains(search.SrchQuickSearch)
                || p.CourseInfo.Contains(search.SrchQuickSearch)
                 || p.CourseDescription.Contains(search.SrchQuickSearch)
                 || p.CourseRequirments.Contains(search.SrchQuickSearch)
                 || p.CourseContents.Contains(search.SrchQuickSearch)
                )
                .AsQueryable()
                .ToPagingResult(search.PagingRequest);
        }

        public Course GetById(int id)
        {
            return _context.Courses.AsNoTracking().FirstOrDefault(x => x.CourseCode == id);
        }

        /// <summary>
        /// Media and outline rows are marked for deletion along with the course. Only the children
        /// present in the passed entity's collections are removed.
        /// </summary>
        public void Remove(Course entity)
        {

            _context.CourseMedias.RemoveRange(entity.CourseMedias);
            _context.CourseOutLines.RemoveRange(entity.CourseOutLines);
            _context.Courses.Remove(entity);
        }

        /// <summary>
        /// Matches by exact FileName across every course's media, not within one course.
        /// </summary>
        public bool CheckCoursePlanMediaFileExistsInCourseMedias(string fileName)
        {
            return _context.CourseMedias.AsNoTracking().Any(x => x.FileName == fileName);
        }
    }
}
