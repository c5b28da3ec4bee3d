/*
 * Declares access to per-session attendance in course plans. Search returns a concrete list rather
 * than a paged result. Add and edit take lists, so a whole session's attendance is saved in one
 * call.
 */
using DALTATO.ArchitectureBase.IRepositories;
using DAL.Training.Model;

namespace DAL.Training.IRepositories;
public interface ICoursePlanSessionAttendanceRepo<CoursePlanSessionAttendance> : IDisposable, IDomainRepository<CoursePlanSessionAttendance>
{
    IEnumerable<CoursePlanSessionAttendance> GetAll();
    List<CoursePlanSessionAttendance> GetAllSearch(SearchCoursePlanSessionAttendanceDto search);
    CoursePlanSessionAttendance GetById(int id);
    void Add(List<CoursePlanSessionAttendance> entities);
    void Edit(List<CoursePlanSessionAttendance> entities);
}
