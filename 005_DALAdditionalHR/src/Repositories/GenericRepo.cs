/*
 * Base repository for AdditionalHR entities, built on GenericAuditRepository, that keeps the typed
 * context for subclasses.
 */
using DAL.AdditionalHR.ApplicationContext;
using DAL.AdditionalHR.IRepositories;
using DALTATO.ArchitectureBase;

namespace DAL.AdditionalHR.Repositories;

public class GenericRepo<T> : GenericAuditRepository<T>, IGenericRepo<T> where T : class
{
    protected readonly AdditionalHRContext _context;

    public GenericRepo(AdditionalHRContext context) : base(context)
    {
        _context = context;
    }

    /// <summary>
    /// Explicit interface implementation that materialises the base GetAll into a read-only list.
    /// </summary>
    IReadOnlyList<T> IGenericRepo<T>.GetAll() => GetAll().ToList();
}
