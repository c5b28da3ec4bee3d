/*
 * Contract for final detail rows of evaluation type employee elements, enumerating every row or
 * fetching one by integer id, with domain members.
 */
using DALTATO.ArchitectureBase.IRepositories;

namespace DAL.PMS.IRepositories.Appraisal;

public interface IEvaluationTypeEmployeeElementFinalDetailRepo<EvaluationTypeEmployeeElementFinalDetail> : IDisposable, IDomainRepository<EvaluationTypeEmployeeElementFinalDetail>
{
    IEnumerable<EvaluationTypeEmployeeElementFinalDetail> GetAll();
    EvaluationTypeEmployeeElementFinalDetail GetById(int id);
}
