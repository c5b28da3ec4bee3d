/*
 * Contract for evaluation repeat dates, exposing enumeration of all rows and a single lookup by
 * id.
 */
using DALTATO.ArchitectureBase.IRepositories;

namespace DAL.PMS.IRepositories.Appraisal;

public interface IEvaluationRepeatDatesRepo<EvaluationRepeatDates> : IDisposable, IDomainRepository<EvaluationRepeatDates>
{
    IEnumerable<EvaluationRepeatDates> GetAll();
    EvaluationRepeatDates GetById(int id);
}
