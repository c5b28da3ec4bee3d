/*
 * Contract for attendance point penalty records, exposing queryable listing and lookup by integer
 * id.
 */
using DALTATO.ArchitectureBase.IRepositories;

namespace DAL.PMS.IRepositories.Appraisal;

public interface IAttendancePointPenaltyRepo<AttendancePointPenalty> : IDisposable, IDomainRepository<AttendancePointPenalty>
{
    IQueryable<AttendancePointPenalty> GetAll();
    AttendancePointPenalty GetById(int id);
}
