// Stand-in for the maker's framework (DALTATO): IGenericAuditRepository over an EF Core DbContext. Edit copies the
// new values onto the stored row and keeps its creation audit (the owned part's Creat* properties).
using System.Linq.Expressions;
using DALTATO.ArchitectureBase.IRepositories;
using Microsoft.EntityFrameworkCore;

namespace DALTATO.ArchitectureBase
{
    public class GenericAuditRepository<T> : IGenericAuditRepository<T> where T : class
    {
        protected readonly DbContext Context;

        public GenericAuditRepository(DbContext context)
        {
            Context = context;
        }

        public T GetById(int id)
        {
            var keyType = Context.Model.FindEntityType(typeof(T)).FindPrimaryKey().Properties[0].ClrType;
            return Context.Set<T>().Find(Convert.ChangeType(id, Nullable.GetUnderlyingType(keyType) ?? keyType));
        }

        public IEnumerable<T> GetAll() => Context.Set<T>().AsNoTracking().ToList();

        public IQueryable<T> GetAllQueryable() => Context.Set<T>().AsNoTracking();

        public IEnumerable<T> Find(Expression<Func<T, bool>> expression) => Context.Set<T>().AsNoTracking().Where(expression).ToList();

        public void Add(T entity) => Context.Set<T>().Add(entity);

        public void AddRange(IEnumerable<T> entities) => Context.Set<T>().AddRange(entities);

        public void Edit(int id, T entity)
        {
            var stored = GetById(id) ?? throw new InvalidOperationException($"{typeof(T).Name} {id} does not exist.");
            if (ReferenceEquals(stored, entity))
                return;
            var entry = Context.Entry(stored);
            entry.CurrentValues.SetValues(entity);
            foreach (var owned in entry.References.Where(r => r.Metadata.TargetEntityType.IsOwned()))
            {
                var newPart = owned.Metadata.PropertyInfo?.GetValue(entity);
                if (newPart == null)
                    continue;
                if (owned.CurrentValue == null)
                {
                    owned.CurrentValue = newPart;
                    continue;
                }
                var ownedEntry = owned.TargetEntry;
                foreach (var property in ownedEntry.Properties.Where(p => !p.Metadata.IsPrimaryKey() && p.Metadata.PropertyInfo != null
                             && !p.Metadata.Name.StartsWith("Creat")))
                    property.CurrentValue = property.Metadata.PropertyInfo.GetValue(newPart);
            }
        }

        public void Remove(T entity) => Context.Set<T>().Remove(entity);

        public void RemoveRange(IEnumerable<T> entities) => Context.Set<T>().RemoveRange(entities);
    }
}
