/*
 * Contract for evaluation type employee element detail rows; GetAll is IQueryable so filtering can
 * be pushed into the underlying query.
 */
using DALTATO.ArchitectureBase.IRepositories;

namespace DAL.PMS.IRepositories.Appraisal;

public interface IEvaluationTypeEmployeeElementDetailRepo<EvaluationTypeEmployeeElementDetail> : IDisposable, IDomainRepository<EvaluationTypeEmployeeElementDetail>
{
    IQueryable<EvaluationTypeEmployeeElementDetail> GetAll();
    EvaluationTypeEmployeeElementDetail GetById(int id);
}
