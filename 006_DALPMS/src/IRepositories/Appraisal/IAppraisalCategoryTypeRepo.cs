/*
 * Read contract for appraisal category types: a full in-memory enumeration and a lookup by integer
 * id.
 */
using DALTATO.ArchitectureBase.IRepositories;

namespace DAL.PMS.IRepositories.Appraisal;

public interface IAppraisalCategoryTypeRepo<AppraisalCategoryType> : IDisposable, IDomainRepository<AppraisalCategoryType>
{
    IEnumerable<AppraisalCategoryType> GetAll();
    AppraisalCategoryType GetById(int id);
}
