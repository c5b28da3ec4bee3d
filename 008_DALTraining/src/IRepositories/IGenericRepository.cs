/*
 * Full read-write access to any class entity. Adding IQueryable access and single or bulk add and
 * remove, with edit taking the id and entity separately.
 */
using System.Linq.Expressions;

namespace DAL.Training.IRepositories
{
    public interface IGenericRepository<T> where T : class
    {
        T GetById(int id);
        IEnumerable<T> GetAll();
        IQueryable<T> GetAllQueryable();

        IEnumerable<T> Find(Expression<Func<T, bool>> expression);

        void Add(T entity);

        void Edit(int id, T entity);

        void AddRange(IEnumerable<T> entities);

        void Remove(T entity);


        void RemoveRange(IEnumerable<T> entities);

    }
}
