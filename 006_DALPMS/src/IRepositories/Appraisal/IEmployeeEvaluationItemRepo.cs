/*
 * Contract for employee evaluation items: an IQueryable over all items and lookup by integer id.
 */
using DALTATO.ArchitectureBase.IRepositories;

namespace DAL.PMS.IRepositories.Appraisal;

public interface IEmployeeEvaluationItemRepo<EmployeeEvaluationItem> : IDisposable, IDomainRepository<EmployeeEvaluationItem>
{
    IQueryable<EmployeeEvaluationItem> GetAll();
    EmployeeEvaluationItem GetById(int id);
}
