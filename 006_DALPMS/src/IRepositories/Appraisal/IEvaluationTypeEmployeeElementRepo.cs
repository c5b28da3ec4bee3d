/*
 * Contract for evaluation type employee elements: full IEnumerable listing and single lookup by
 * integer id, alongside inherited domain repository members.
 */
using DALTATO.ArchitectureBase.IRepositories;

namespace DAL.PMS.IRepositories.Appraisal;

public interface IEvaluationTypeEmployeeElementRepo<EvaluationTypeEmployeeElement> : IDisposable, IDomainRepository<EvaluationTypeEmployeeElement>
{
    IEnumerable<EvaluationTypeEmployeeElement> GetAll();
    EvaluationTypeEmployeeElement GetById(int id);
}
