/*
 * Declares course plan session access: paged search, lookup by id, and a duplicate check on a
 * session's date within its plan.
 */
using DALTATO.ArchitectureBase.IRepositories;
using DALTATO.ExtensionMethods.Paging;
using DAL.Training.Model;
namespace DAL.Training.IRepositories;
public interface ICoursePlanSessionRepo<CoursePlanSession> : IDisposable, IDomainRepository<CoursePlanSession>
{
    /// <summary>
    /// The session code is nullable, so the check can be called with no session code at all.
    /// </summary>
    bool CheckIfCoursePlanSessionDateDuplicated(int coursePlanCode, DateTime sessionDate, int? coursePlanSessionCode);
    IEnumerable<CoursePlanSession> GetAll();
    PagingResult<CoursePlanSession> GetAllSearch(SearchCoursePlanSessionDto search);
    CoursePlanSession GetById(int id);
}
