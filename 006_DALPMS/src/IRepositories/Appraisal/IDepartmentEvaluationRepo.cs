using DALTATO.ArchitectureBase.IRepositories;

namespace DAL.PMS.IRepositories.Appraisal;

/// <summary>
/// GetAll returns a query, so it can be filtered before it runs.
/// </summary>
public interface IDepartmentEvaluationRepo<DepartmentEvaluation> : IDisposable, IDomainRepository<DepartmentEvaluation>
{
    IQueryable<DepartmentEvaluation> GetAll();
    DepartmentEvaluation GetById(int id);
}
