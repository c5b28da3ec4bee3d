/*
 * Contract for supervisor privilege employee records, enumerating all rows or fetching one by
 * integer id, plus domain repository members.
 */
using DALTATO.ArchitectureBase.IRepositories;

namespace DAL.PMS.IRepositories.Appraisal;

public interface ISupervisorPrivilegeEmployeeRepo<SupervisorPrivilegeEmployee> : IDisposable, IDomainRepository<SupervisorPrivilegeEmployee>
{
    IEnumerable<SupervisorPrivilegeEmployee> GetAll();
    SupervisorPrivilegeEmployee GetById(int id);
}
