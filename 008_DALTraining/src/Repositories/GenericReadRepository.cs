/*
 * Exposes GenericAuditRepository<T> over a TrainingContext through IGenericReadRepository<T>,
 * adding nothing of its own.
 */
using DAL.Training.ApplicationContext;
using DAL.Training.IRepositories;
using DALTATO.ArchitectureBase;

namespace DAL.Training.Repositories
{
    public class GenericReadRepository<T> : GenericAuditRepository<T>, IGenericReadRepository<T> where T : class
    {
        public GenericReadRepository(TrainingContext context) : base(context)
        {
        }
    }
}
