/*
 * Declares trainer access plus internal-trainer handling, where internal trainers are employees
 * flagged through SetEmployeeAsInternalTrainer. The Trainer alias is hidden inside the interface
 * by its own type parameter, which IUnitOfWork closes with Entities.Trainer.
 */
using DALTATO.ArchitectureBase.IRepositories;
using SharedKernel.Global.Entities;
using  Trainer = DAL.Training.Entities.Trainer;
using Employee = SharedKernel.Global.Entities.Employee;

namespace DAL.Training.IRepositories;
public interface ITrainerRepo<Trainer> : IDisposable, IDomainRepository<Trainer>
{
    IEnumerable<Trainer> GetAll();
    IEnumerable<Employee> GetInternalTrainers();
    DALTATO.ExtensionMethods.Paging.PagingResult<Trainer> GetAllSearch(DAL.Training.Model.SearchTrainerDto search);
    Trainer GetById(int id);
    void SetEmployeeAsInternalTrainer(int employeeCode, bool status);
}
