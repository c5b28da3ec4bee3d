/*
 * Contract for evaluation type employee records, enumerating all rows or returning one by integer
 * id.
 */
using DALTATO.ArchitectureBase.IRepositories;

namespace DAL.PMS.IRepositories.Appraisal;

public interface IEvaluationTypeEmployeeRepo<EvaluationTypeEmployee> : IDisposable, IDomainRepository<EvaluationTypeEmployee>
{
    IEnumerable<EvaluationTypeEmployee> GetAll();
    EvaluationTypeEmployee GetById(int id);
}
