/*
 * Read-only generic repository over the PMS context. List and query methods use AsNoTracking, so
 * their results are detached. GetById goes through DbSet.Find and returns a tracked entity. Both
 * GetById overloads share FindByKey, which converts the id to the entity's key type.
 */
using DAL.PMS.ApplicationContext;
using DAL.PMS.IRepositories;
using Microsoft.EntityFrameworkCore;
using System.Linq.Expressions;

namespace DAL.PMS.Repositories
{
    public class GenericReadRepository<T> : IGenericReadRepository<T> where T : class
    {
        private readonly PMSContext _context;

        public GenericReadRepository(PMSContext context)
        {
            _context = context;
        }

        public T GetById(int id) => FindByKey(id);

        public T GetById(string id) => FindByKey(id);

        public IEnumerable<T> GetAll() => _context.Set<T>().AsNoTracking().ToList();

        public IEnumerable<T> Find(Expression<Func<T, bool>> expression) => _context.Set<T>().AsNoTracking().Where(expression).ToList();

        public IQueryable<T> GetAllQueryable() => _context.Set<T>().AsNoTracking();

        protected T FindByKey(object id)
        {
            // The key type is read from the EF model and a nullable key is unwrapped for
            // Convert.ChangeType; for example, the string "7" becomes int 7 for an int key.
            var keyType = _context.Model.FindEntityType(typeof(T)).FindPrimaryKey().Properties[0].ClrType;
            return _context.Set<T>().Find(Convert.ChangeType(id, Nullable.GetUnderlyingType(keyType) ?? keyType));
        }
    }
}
