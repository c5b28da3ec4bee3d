using DAL.PMS.ApplicationContext;
using DAL.PMS.IRepositories;
using Microsoft.EntityFrameworkCore;
using System.Linq.Expressions;

namespace DAL.PMS.Repositories
{
    public class GenericRepository<T> : IGenericRepository<T> where T : class
    {
        private readonly PMSContext _context;

        public GenericRepository(PMSContext context)
        {
            _context = context;
        }

        public T GetById(int id) => FindByKey(id);

        public IEnumerable<T> GetAll() => _context.Set<T>().AsNoTracking().ToList();

        public IQueryable<T> GetAllQueryable() => _context.Set<T>().AsNoTracking();

        public IEnumerable<T> Find(Expression<Func<T, bool>> expression) => _context.Set<T>().AsNoTracking().Where(expression).ToList();

        public void Add(T entity) => _context.Set<T>().Add(entity);

        public void Edit(int id, T entity)
        {
            var item = FindByKey(id);
            _context.Entry(item).CurrentValues.SetValues(entity);
        }

        public void AddRange(IEnumerable<T> entities) => _context.Set<T>().AddRange(entities);

        public void Remove(T entity) => _context.Set<T>().Remove(entity);

        public void RemoveRange(IEnumerable<T> entities) => _context.Set<T>().RemoveRange(entities);

        private T FindByKey(object id)
        {
            var keyType = _context.Model.FindEntityType(typeof(T)).FindPrimaryKey().Properties[0].ClrType;
            return _context.Set<T>().Find(Convert.ChangeType(id, Nullable.GetUnderlyingType(keyType) ?? keyType));
        }
    }
}
