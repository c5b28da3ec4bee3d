/*
 * Contract for supervisor privilege section records, enumerating all rows or fetching one by
 * integer id, plus domain repository members.
 */
using DALTATO.ArchitectureBase.IRepositories;

namespace DAL.PMS.IRepositories.Appraisal;

public interface ISupervisorPrivilegeSectionRepo<SupervisorPrivilegeSection> : IDisposable, IDomainRepository<SupervisorPrivilegeSection>
{
    IEnumerable<SupervisorPrivilegeSection> GetAll();
    SupervisorPrivilegeSection GetById(int id);
}
