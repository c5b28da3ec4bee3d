/*
 * Adds write methods to the read repository; each one only stages changes in the context, and
 * nothing is saved until the owner commits.
 */
using DAL.PMS.ApplicationContext;
using DAL.PMS.IRepositories;

namespace DAL.PMS.Repositories
{
    public class GenericRepository<T> : GenericReadRepository<T>, IGenericRepository<T> where T : class
    {
        private readonly PMSContext _context;

        public GenericRepository(PMSContext context) : base(context)
        {
            _context = context;
        }

        public void Add(T entity) => _context.Set<T>().Add(entity);

        /// <summary>
        /// Loads the tracked row by key and copies the incoming entity's values onto it with
        /// SetValues.
        /// </summary>
        public void Edit(int id, T entity)
        {
            var item = FindByKey(id);
            _context.Entry(item).CurrentValues.SetValues(entity);
        }

        public void AddRange(IEnumerable<T> entities) => _context.Set<T>().AddRange(entities);

        public void Remove(T entity) => _context.Set<T>().Remove(entity);

        public void RemoveRange(IEnumerable<T> entities) => _context.Set<T>().RemoveRange(entities);
    }
}
