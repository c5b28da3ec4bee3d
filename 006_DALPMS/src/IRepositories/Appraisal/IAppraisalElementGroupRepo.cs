/*
 * Contract for appraisal element groups with queryable listing, a single lookup by id, and a batch
 * lookup by a list of ids.
 */
using DALTATO.ArchitectureBase.IRepositories;

namespace DAL.PMS.IRepositories.Appraisal
{
    public interface IAppraisalElementGroupRepo<AppraisalElementGroup> : IDisposable, IDomainRepository<AppraisalElementGroup>
    {
        IQueryable<AppraisalElementGroup> GetAll();
        AppraisalElementGroup GetById(int id);
        IEnumerable<AppraisalElementGroup> GetByIds(List<int> codes);
    }
}
