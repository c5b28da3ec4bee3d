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
        /// Checks plan media for the file name, so course media files still referenced by a plan
        /// can be kept.
        /// </summary>
        bool CheckCoursePlanMediaFileExistsInCourseMedias(string fileName);

    }
}
