/*
 * Contract for appraisal element categories; GetAll returns IQueryable so callers can add filters
 * before the query runs.
 */
using DALTATO.ArchitectureBase.IRepositories;

namespace DAL.PMS.IRepositories.Appraisal;

public interface IAppraisalElementCategoryRepo<AppraisalElementCategory> : IDisposable, IDomainRepository<AppraisalElementCategory>
{
    IQueryable<AppraisalElementCategory> GetAll();
    AppraisalElementCategory GetById(int id);
}
