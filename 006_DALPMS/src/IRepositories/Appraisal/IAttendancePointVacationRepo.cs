/*
 * Contract for vacation attendance point records with queryable listing and single-row lookup by
 * integer id.
 */
using DALTATO.ArchitectureBase.IRepositories;

namespace DAL.PMS.IRepositories.Appraisal;

public interface IAttendancePointVacationRepo<AttendancePointVacation> : IDisposable, IDomainRepository<AttendancePointVacation>
{
    IQueryable<AttendancePointVacation> GetAll();
    AttendancePointVacation GetById(int id);
}
