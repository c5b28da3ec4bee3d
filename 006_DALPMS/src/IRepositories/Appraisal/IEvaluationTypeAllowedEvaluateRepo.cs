/*
 * Contract for evaluation-type allowed-evaluate records, enumerating every row or returning one
 * matched by integer id, plus domain repository members.
 */
using DALTATO.ArchitectureBase.IRepositories;

namespace DAL.PMS.IRepositories.Appraisal;

public interface IEvaluationTypeAllowedEvaluateRepo<EvaluationTypeAllowedEvaluate> : IDisposable, IDomainRepository<EvaluationTypeAllowedEvaluate>
{
    IEnumerable<EvaluationTypeAllowedEvaluate> GetAll();
    EvaluationTypeAllowedEvaluate GetById(int id);

}
