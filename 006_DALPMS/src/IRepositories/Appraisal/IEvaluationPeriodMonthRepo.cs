/*
 * Contract for evaluation period months, enumerating all rows or fetching one by integer id.
 */
using DALTATO.ArchitectureBase.IRepositories;

namespace DAL.PMS.IRepositories.Appraisal;

public interface IEvaluationPeriodMonthRepo<EvaluationPeriodMonth> : IDisposable, IDomainRepository<EvaluationPeriodMonth>
{
    IEnumerable<EvaluationPeriodMonth> GetAll();
    EvaluationPeriodMonth GetById(int id);

}
