/*
 * Contract for department appraisal element detail rows: an IQueryable over all rows and a
 * single-row lookup by id.
 */
using DALTATO.ArchitectureBase.IRepositories;

namespace DAL.PMS.IRepositories.Appraisal;

public interface IDepartmentAppraisalElementDetailRepo<DepartmentAppraisalElementDetail> : IDisposable, IDomainRepository<DepartmentAppraisalElementDetail>
{
    IQueryable<DepartmentAppraisalElementDetail> GetAll();
    DepartmentAppraisalElementDetail GetById(int id);
}
