/*
 * Contract for reading appraisal category–department links, including a lookup by department code,
 * on top of the shared domain repository.
 */
using DALTATO.ArchitectureBase.IRepositories;

namespace DAL.PMS.IRepositories.Appraisal;

public interface IAppraisalCategoryDepartmentRepo<AppraisalCategoryDepartment> : IDisposable, IDomainRepository<AppraisalCategoryDepartment>
{
    IEnumerable<AppraisalCategoryDepartment> GetAll();
    IList<AppraisalCategoryDepartment> GetAllCategoryDepartmentByDepartmentCode(string departmentCode);
    AppraisalCategoryDepartment GetById(int id);
}
