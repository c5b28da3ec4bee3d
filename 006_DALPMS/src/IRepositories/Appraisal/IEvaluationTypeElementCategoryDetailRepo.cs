/*
 * Contract for evaluation type element category detail rows, offering an IEnumerable of all rows
 * and lookup of one by integer id.
 */
using DALTATO.ArchitectureBase.IRepositories;

namespace DAL.PMS.IRepositories.Appraisal;

public interface IEvaluationTypeElementCategoryDetailRepo<EvaluationTypeElementCategoryDetail> : IDisposable, IDomainRepository<EvaluationTypeElementCategoryDetail>
{
    IEnumerable<EvaluationTypeElementCategoryDetail> GetAll();
    EvaluationTypeElementCategoryDetail GetById(int id);
}
