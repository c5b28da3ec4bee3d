/*
 * Declares course media access: listing, paged search driven by a search DTO, lookup by id, and an
 * edit that returns a string. CourseMedia here is a type parameter; IUnitOfWork closes it with
 * Entities.CourseMedia.
 */
using DALTATO.ArchitectureBase.IRepositories;
using DALTATO.ExtensionMethods.Paging;
using DAL.Training.Model;
namespace DAL.Training.IRepositories;
public interface ICourseMediaRepo<CourseMedia> : IDisposable, IDomainRepository<CourseMedia>
{
    IEnumerable<CourseMedia> GetAll();
    PagingResult<CourseMedia> GetAllSearch(SearchCourseMediaDto search);
    CourseMedia GetById(int id);
    string Edit(CourseMedia entity);
}
