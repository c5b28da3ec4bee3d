using DAL.Training.ApplicationContext;
using DAL.Training.IRepositories;
using Microsoft.EntityFrameworkCore;
using System.Linq.Expressions;

namespace DAL.Training.Repositories
{
    public class GenericReadRepository<T> : IGenericReadRepository<T> where T : class
    {
        private readonly TrainingContext _context;

        public GenericReadRepository(TrainingContext context)
        {
            _context = context;
        }

        public T GetById(int id)
        {
            var keyType = _context.Model.FindEntityType(typeof(T)).FindPrimaryKey().Properties[0].ClrType;
            return _context.Set<T>().Find(Convert.ChangeType(id, Nullable.GetUnderlyingType(keyType) ?? keyType));
        }

        public IEnumerable<T> GetAll() => _context.Set<T>().AsNoTracking().ToList();

        public IEnumerable<T> Find(Expression<Func<T, bool>> expression) => _context.Set<T>().AsNoTracking().Where(expression).ToList();
    }
}
