/*
 * Contract for appraisal categories: queryable listing, lookup by id, and a bulk save of
 * category–department link entities named by their full namespace.
 */
using DALTATO.ArchitectureBase.IRepositories;

namespace DAL.PMS.IRepositories.Appraisal;

public interface IAppraisalCategoryRepo<AppraisalCategory> : IDisposable, IDomainRepository<AppraisalCategory>
{
    IQueryable<AppraisalCategory> GetAll();
    AppraisalCategory GetById(int id);
    void SaveRange(List<DAL.PMS.Entities.Appraisal.AppraisalCategoryDepartment> lstAppraisalCategoryDepartment);
}
