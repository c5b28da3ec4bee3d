/*
 * One disposable object holds every repository the training module uses and exposes a single
 * Commit. Global entities such as employees, positions and security users get read-only
 * repositories only. Training entities get audited generic repositories or their specialised
 * contracts. All repositories are get-only properties, and LogData is settable for callers.
 */
using SharedKernel.Global.Log;
using DAL.Training.IRepositories;
using DALTATO.ArchitectureBase.IRepositories;
using SharedKernel.Global.Entities;
namespace DAL.Training
{
    public interface IUnitOfWork : IDisposable
    {
        /// <summary>
        /// This is the only commit point declared here; none of the repository contracts declare a
        /// save of their own. It returns an int.
        /// </summary>
        int Commit();
        LogData LogData { get; set; }

        #region Repositories

        /// <summary>
        /// These global entities are reachable only through IGenericReadRepository, which has no
        /// add, edit or remove.
        /// </summary>
        IGenericReadRepository<ConfigParameter> ConfigParameterRepository { get; }
        IGenericReadRepository<Department> DepartmentRepository { get; }
        IGenericReadRepository<Division> DivisionRepository { get; }
        IGenericReadRepository<Employee> EmployeeRepository { get; }
        IGenericReadRepository<EmployeesExtend> EmployeesExtendRepository { get; }
        IGenericReadRepository<Level> LevelRepository { get; }
        IGenericReadRepository<Position> PositionRepository { get; }
        IGenericReadRepository<Section> SectionRepository { get; }
        IGenericReadRepository<SecurityUser> SecurityUserRepository { get; }


        /// <summary>
        /// Course categories and academic years need no custom queries, so they use the generic
        /// audit repository instead of their own contract.
        /// </summary>
        IGenericAuditRepository<Entities.CourseCategory> CourseCategoryRepository { get; }
        IGenericAuditRepository<Entities.AcademicYear> AcademicYearRepository { get; }
        ICommonRepo CommonRepo { get; }
        ITrainerRepo<Entities.Trainer> TrainerRepository { get; }
        ICourseRepo<Entities.Course> CourseRepository { get; }
        ICoursePlanRepo<Entities.CoursePlan> CoursePlanRepository { get; }
        ICoursePlanEmployeeDegreeRepo<Entities.CoursePlanEmployeeDegree> CoursePlanEmployeeDegreeRepository { get; }
        ICoursePlanSessionAttendanceRepo<Entities.CoursePlanSessionAttendance> CoursePlanSessionAttendanceRepository { get; }
        ICoursePlanRegistrationRepo<Entities.CoursePlanRegistration> CoursePlanRegistrationRepository { get; }
        ICoursePlanSessionRepo<Entities.CoursePlanSession> CoursePlanSessionRepository { get; }
        ICourseMediaRepo<Entities.CourseMedia> CourseMediaRepository { get; }
        ICoursePlanMediaRepo<Entities.CoursePlanMedia> CoursePlanMediaRepository { get; }

        IRequiredPositionCoursesRepo RequiredPositionCoursesRepo { get; }
        IConfigParametersRepo ConfigParametersRepo { get; }


        #endregion
    }
}
