/*
 * Declares access to employee degrees recorded against a course plan. Unlike the media contracts,
 * search returns an unpaged list, and add and edit take whole lists so many employees' degrees are
 * written in one call.
 */
using DALTATO.ArchitectureBase.IRepositories;
using DAL.Training.Model;

namespace DAL.Training.IRepositories;
public interface ICoursePlanEmployeeDegreeRepo<CoursePlanEmployeeDegree> : IDisposable, IDomainRepository<CoursePlanEmployeeDegree>
{
    IEnumerable<CoursePlanEmployeeDegree> GetAll();
    IList<CoursePlanEmployeeDegree> GetAllSearch(SearchCoursePlanEmployeeDegreeDto search);
    CoursePlanEmployeeDegree GetById(int id);
    void Add(List<CoursePlanEmployeeDegree> entities);
    void Edit(List<CoursePlanEmployeeDegree> entities);
}
