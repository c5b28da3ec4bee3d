/*
 * Contract for missing-fingerprint attendance point records; GetAll yields an IEnumerable, so any
 * further LINQ filtering runs in memory rather than in the query.
 */
using DALTATO.ArchitectureBase.IRepositories;

namespace DAL.PMS.IRepositories.Appraisal;

public interface IAttendancePointMissingFingerprintRepo<AttendancePointMissingFingerprint> : IDisposable, IDomainRepository<AttendancePointMissingFingerprint>
{

	IEnumerable<AttendancePointMissingFingerprint> GetAll();
    AttendancePointMissingFingerprint GetById(int id);
}
