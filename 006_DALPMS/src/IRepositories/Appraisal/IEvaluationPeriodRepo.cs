/*
 * Contract for evaluation periods with full enumeration and lookup by integer id.
 */
using DALTATO.ArchitectureBase.IRepositories;

namespace DAL.PMS.IRepositories.Appraisal;

public interface IEvaluationPeriodRepo<EvaluationPeriod> : IDisposable, IDomainRepository<EvaluationPeriod>
{
    IEnumerable<EvaluationPeriod> GetAll();
    EvaluationPeriod GetById(int id);

}
