/*
 * Contract for department appraisal elements: assignment, queryable listing and id lookup.
 */
using DALTATO.ArchitectureBase.IRepositories;

namespace DAL.PMS.IRepositories.Appraisal;

public interface IDepartmentAppraisalElementRepo<DepartmentAppraisalElement> : IDisposable, IDomainRepository<DepartmentAppraisalElement>
{
    /// <summary>
    /// Fully qualified because the bare name here means the type parameter, not the entity.
    /// </summary>
    void AssignAppraisalElementsToDepartment(DAL.PMS.Entities.Appraisal.DepartmentAppraisalElement entity);
    IQueryable<DepartmentAppraisalElement> GetAll();
    DepartmentAppraisalElement GetById(int id);
}
