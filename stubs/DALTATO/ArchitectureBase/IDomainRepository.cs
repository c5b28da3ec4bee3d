// Stand-in for the maker's framework (DALTATO): the write side of a domain repository. A repository that does not
// write an entity in one of these ways leaves the member out and refuses the call.
namespace DALTATO.ArchitectureBase.IRepositories
{
    public interface IDomainRepository<T>
    {
        void Add(T entity) => throw new NotSupportedException($"{GetType().Name} does not add entities.");
        void Edit(T entity) => throw new NotSupportedException($"{GetType().Name} does not edit entities.");
        void Remove(T entity) => throw new NotSupportedException($"{GetType().Name} does not remove entities.");
    }
}
