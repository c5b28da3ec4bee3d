/*
 * Contract for time-permission attendance point records; the IQueryable from GetAll lets callers
 * filter and project before the query executes.
 */
using DALTATO.ArchitectureBase.IRepositories;

namespace DAL.PMS.IRepositories.Appraisal;

public interface IAttendancePointTimePermissionRepo<AttendancePointTimePermission> : IDisposable, IDomainRepository<AttendancePointTimePermission>
{
    IQueryable<AttendancePointTimePermission> GetAll();
    AttendancePointTimePermission GetById(int id);
}
