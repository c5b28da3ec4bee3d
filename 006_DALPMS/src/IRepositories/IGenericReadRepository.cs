/*
 * Generic read-only base shared by the department, employee, position, section, security user and
 * penalty repositories.
 */
namespace DAL.PMS.IRepositories;

public interface IGenericReadRepository<T> where T: class
{
    T GetById(int id);
    T GetById(string id);
    IEnumerable<T> GetAll();
    IEnumerable<T> Find(System.Linq.Expressions.Expression<Func<T, bool>> expression);
    IQueryable<T> GetAllQueryable();
}
