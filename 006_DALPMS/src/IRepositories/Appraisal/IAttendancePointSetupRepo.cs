/*
 * Contract for attendance point setup records: a composable IQueryable over all rows and lookup by
 * id.
 */
using DALTATO.ArchitectureBase.IRepositories;

namespace DAL.PMS.IRepositories.Appraisal;

public interface IAttendancePointSetupRepo<AttendancePointSetup> : IDisposable, IDomainRepository<AttendancePointSetup>
{
    IQueryable<AttendancePointSetup> GetAll();
    AttendancePointSetup GetById(int id);
}
