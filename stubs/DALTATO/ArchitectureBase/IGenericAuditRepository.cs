// Stand-in for the maker's framework (DALTATO): the repository of an entity that carries its own audit
// (an owned CreatedBy/CreationDate/ModifiedBy/ModificationDate part).
using System.Linq.Expressions;

namespace DALTATO.ArchitectureBase.IRepositories
{
    public interface IGenericAuditRepository<T> where T : class
    {
        T GetById(int id);
        IEnumerable<T> GetAll();
        IQueryable<T> GetAllQueryable();
        IEnumerable<T> Find(Expression<Func<T, bool>> expression);
        void Add(T entity);
        void AddRange(IEnumerable<T> entities);
        void Edit(int id, T entity);
        void Remove(T entity);
        void RemoveRange(IEnumerable<T> entities);
    }
}
