/*
 * Contract for evaluation type element categories, returning all rows as an IEnumerable or a
 * single row found by id.
 */
using DALTATO.ArchitectureBase.IRepositories;

namespace DAL.PMS.IRepositories.Appraisal;

public interface IEvaluationTypeElementCategoryRepo<EvaluationTypeElementCategory> : IDisposable, IDomainRepository<EvaluationTypeElementCategory>
{
    IEnumerable<EvaluationTypeElementCategory> GetAll();
    EvaluationTypeElementCategory GetById(int id);
}
