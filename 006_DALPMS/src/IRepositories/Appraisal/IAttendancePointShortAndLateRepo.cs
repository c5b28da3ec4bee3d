/*
 * Contract for short-and-late attendance point records, offering an IQueryable over all rows and a
 * lookup by integer id.
 */
using DALTATO.ArchitectureBase.IRepositories;

namespace DAL.PMS.IRepositories.Appraisal;

public interface IAttendancePointShortAndLateRepo<AttendancePointShortAndLate> : IDisposable, IDomainRepository<AttendancePointShortAndLate>
{
    IQueryable<AttendancePointShortAndLate> GetAll();
    AttendancePointShortAndLate GetById(int id);
}
