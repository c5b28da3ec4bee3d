using DALTATO.ArchitectureBase.IRepositories;

namespace DAL.PMS.IRepositories.Appraisal;

/// <summary>
/// Here GetAll returns IEnumerable, so filters chained on it run in memory.
/// </summary>
public interface IDepartmentEvaluationCategoryRepo<DepartmentEvaluationCategory> : IDisposable, IDomainRepository<DepartmentEvaluationCategory>
{
    IEnumerable<DepartmentEvaluationCategory> GetAll();
    DepartmentEvaluationCategory GetById(int id);
}
