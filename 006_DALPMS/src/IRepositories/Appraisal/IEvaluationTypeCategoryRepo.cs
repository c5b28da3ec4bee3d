/*
 * Contract for evaluation type categories with composable IQueryable listing and lookup by integer
 * id.
 */
using DALTATO.ArchitectureBase.IRepositories;

namespace DAL.PMS.IRepositories.Appraisal;

public interface IEvaluationTypeCategoryRepo<EvaluationTypeCategory> : IDisposable, IDomainRepository<EvaluationTypeCategory>
{
    IQueryable<EvaluationTypeCategory> GetAll();
    EvaluationTypeCategory GetById(int id);

}
