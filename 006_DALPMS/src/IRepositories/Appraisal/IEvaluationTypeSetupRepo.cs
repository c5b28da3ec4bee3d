/*
 * Contract for evaluation type setup records with full enumeration and lookup of a single row by
 * id.
 */
using DALTATO.ArchitectureBase.IRepositories;

namespace DAL.PMS.IRepositories.Appraisal;

public interface IEvaluationTypeSetupRepo<EvaluationTypeSetup> : IDisposable, IDomainRepository<EvaluationTypeSetup>
{
    IEnumerable<EvaluationTypeSetup> GetAll();
    EvaluationTypeSetup GetById(int id);
}
