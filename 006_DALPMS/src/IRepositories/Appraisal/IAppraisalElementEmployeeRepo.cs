/*
 * Contract for appraisal element–employee records, offering enumeration of all rows and lookup by
 * integer id alongside the domain repository members.
 */
using DALTATO.ArchitectureBase.IRepositories;

namespace DAL.PMS.IRepositories.Appraisal;

public interface IAppraisalElementEmployeeRepo<AppraisalElementEmployee> : IDisposable, IDomainRepository<AppraisalElementEmployee>
{

    IEnumerable<AppraisalElementEmployee> GetAll();
    AppraisalElementEmployee GetById(int id);
}
