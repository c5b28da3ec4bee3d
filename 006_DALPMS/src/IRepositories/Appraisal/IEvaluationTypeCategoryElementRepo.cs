/*
 * Contract for evaluation type category elements: an in-memory enumeration of all rows and a
 * single lookup by integer id.
 */
using DALTATO.ArchitectureBase.IRepositories;

namespace DAL.PMS.IRepositories.Appraisal;

public interface IEvaluationTypeCategoryElementRepo<EvaluationTypeCategoryElement> : IDisposable, IDomainRepository<EvaluationTypeCategoryElement>
{
    IEnumerable<EvaluationTypeCategoryElement> GetAll();
    EvaluationTypeCategoryElement GetById(int id);
}
