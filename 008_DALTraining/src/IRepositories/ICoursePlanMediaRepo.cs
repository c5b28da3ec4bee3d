/*
 * Mirrors the course media contract for media attached to a course plan: paged search, lookup by
 * id, and an edit that returns a string. IUnitOfWork closes the type parameter with
 * Entities.CoursePlanMedia.
 */
using DALTATO.ArchitectureBase.IRepositories;
using DALTATO.ExtensionMethods.Paging;
using DAL.Training.Model;

namespace DAL.Training.IRepositories;
public interface ICoursePlanMediaRepo<CoursePlanMedia> : IDisposable, IDomainRepository<CoursePlanMedia>
{
    IEnumerable<CoursePlanMedia> GetAll();
    PagingResult<CoursePlanMedia> GetAllSearch(SearchCoursePlanMediaDto search);
    CoursePlanMedia GetById(int id);
    string Edit(CoursePlanMedia entity);
}
