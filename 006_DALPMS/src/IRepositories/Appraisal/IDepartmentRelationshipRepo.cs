/*
 * Contract for department relationships: listing, lookups by one id or an id list, batch add, and
 * removal.
 */
using System.Linq.Expressions;
using DALTATO.ArchitectureBase.IRepositories;
namespace DAL.PMS.IRepositories.Appraisal;

public interface IDepartmentRelationshipRepo<DepartmentRelationship> : IDisposable, IDomainRepository<DepartmentRelationship>
{
    IQueryable<DepartmentRelationship> GetAll();
    DepartmentRelationship GetById(int id);
    IEnumerable<DepartmentRelationship> GetByIds(List<int> codes);
    void Remove(string departmentCode);
    /// <summary>
    /// Takes an expression tree, which a query provider can translate, rather than a compiled
    /// delegate.
    /// </summary>
    void Remove(Expression<Func<DepartmentRelationship,bool>> predicate);
    void Add(IList<DepartmentRelationship> entities);
}
