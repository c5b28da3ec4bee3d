using DALTATO.ArchitectureBase.IRepositories;
using DALTATO.ExtensionMethods.Paging;
using DAL.Training.Model;
namespace DAL.Training.IRepositories
{
    /// <summary>
    /// Course definitions, grouped by category.
    /// </summary>
    public interface ICourseRepo<Course> : IDisposable, IDomainRepository<Course>
    {
        IEnumerable<Course> GetAll();

        /// <summary>
        /// A null category code is accepted.
        /// </summary>
        IEnumerable<Course> GetByCourseCategoryCode(int? courseCategoryCode);
        PagingResult<Course> GetAllSearch(SearchCourseDto search);
        Course GetById(int id);
        /// <summary>
        /// Checks course media for the file name, so plan media files still referenced by a course
        /// media can be kept.
        /// </summary>
        bool CheckCoursePlanMediaFileExistsInCourseMedias(string fileName);

    }
}
