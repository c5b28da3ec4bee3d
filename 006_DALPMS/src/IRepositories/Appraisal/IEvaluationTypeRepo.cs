/*
 * Contract for evaluation types: enumerate all or look one up by integer id.
 */
using DALTATO.ArchitectureBase.IRepositories;

namespace DAL.PMS.IRepositories.Appraisal;

public interface IEvaluationTypeRepo<EvaluationType> : IDisposable, IDomainRepository<EvaluationType>
{
    IEnumerable<EvaluationType> GetAll();
    EvaluationType GetById(int id);
}
