/*
 * Contract for section relationships: queryable listing, lookup by one id or many, batch add, and
 * removal by condition.
 */
using System.Linq.Expressions;
using DALTATO.ArchitectureBase.IRepositories;

namespace DAL.PMS.IRepositories.Appraisal;

public interface ISectionRelationshipRepo<SectionRelationship> : IDisposable, IDomainRepository<SectionRelationship>
{
    IQueryable<SectionRelationship> GetAll();
    SectionRelationship GetById(int id);
    IEnumerable<SectionRelationship> GetByIds(List<int> codes);
    /// <summary>
    /// Expression tree, so a query provider can translate the condition.
    /// </summary>
    void Remove(Expression<Func<SectionRelationship, bool>> predicate);
    void Add(IList<SectionRelationship> entities);
}
