/*
 * Generic read-write contract for reference-type entities: lookup, enumeration, queryable access,
 * predicate search, and single or batch add and remove.
 */
using DALTATO.ExtensionMethods.Paging;

namespace DAL.PMS.IRepositories;

public interface IGenericRepository<T> where T: class
{
    T GetById(int id);
    IEnumerable<T> GetAll();
    IQueryable<T> GetAllQueryable();
    IEnumerable<T> Find(System.Linq.Expressions.Expression<Func<T, bool>> expression);
    void Add(T entity);
    void Edit(int id, T entity);
    void AddRange(IEnumerable<T> entities);
    void Remove(T entity);
    void RemoveRange(IEnumerable<T> entities);

}
