/*
 * Generic repository contract for any class entity: get by int id, get all as a list or a
 * composable IQueryable, and add or remove one or many.
 */
using System.Linq.Expressions;

namespace DAL.AdditionalHR.IRepositories;

public interface IGenericRepo<T> where T : class
{
    T GetById(int id);
    IReadOnlyList<T> GetAll();
    IQueryable<T> GetAllQueryable();
    void Add(T entity);
    void AddRange(IEnumerable<T> entities);
    void Edit(int id, T entity);
    void Remove(T entity);
    void RemoveRange(IEnumerable<T> entities);

}
