/*
 * Coordinates one TrainingContext. Each repository property builds a new repository over that same
 * context, so changes staged through any of them are written by a single Commit. Commit can also
 * write audit records to a separate logging database when the caller has set LogData with auditing
 * enabled. Audit entries are built from the change tracker before SaveChanges and written only
 * after it changed rows. Every auditing failure is swallowed so it never stops the save, while
 * SaveChanges exceptions reach the caller.
 */
using DAL.Training.ApplicationContext;
using DAL.Training.IRepositories;
using DAL.Training.Repositories;
using DALTATO.ArchitectureBase;
using DALTATO.ArchitectureBase.IRepositories;
using LoggingDB;
using LoggingDB.Model;
using Microsoft.EntityFrameworkCore.ChangeTracking;
using SharedKernel.Global.Log;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DAL.Training
{
    public class UnitOfWork : IUnitOfWork
    {
        #region Fields, Properties, Constructor
        private TrainingContext _context;
        /// <summary>
        /// The connection string is read from ConnectionManager on each access.
        /// </summary>
        private string LoggingConnectionString => ConnectionManager.BranchLogConnectionString;

        /// <summary>
        /// This is set by the caller before Commit. Null, or IsAuditingDataEnabled false, turns
        /// auditing off, and GetLogEntries fills in its user and menu descriptions.
        /// </summary>
        public LogData LogData { get; set; }

        public UnitOfWork(TrainingContext context)
        {
            _context = context;
        }
        #endregion

        #region Methods
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Disposing the unit of work disposes the context that all repositories from its
        /// properties share.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposing)
                return;

            if (_context == null)
                return;

            _context.Dispose();
            _context = null;
        }

        public int Commit()
        {
            var enableAuditing = false;
            var result = new List<AuditDataModel>();

            try
            {
                #region Prepare data to log

                enableAuditing = LogData != null && LogData.IsAuditingDataEnabled;
                
                // Entries must be gathered before SaveChanges, because saving resets entity states
                // to Unchanged, or Detached for deleted ones.
                if (enableAuditing)
                    result = GetLogEntries();

                #endregion
            }
            catch (Exception)
            {
                #region Prevent insert

                /*Do not let the code fail because of auditing issue.*/

                #endregion
            }

            // This call is outside any try. A failed save propagates to the caller and nothing is
            // audited.
            var returnValue = _context.SaveChanges();

            // SaveChanges returns the number of entries written. Zero skips logging, and a
            // positive count logs even when entry gathering failed and left an empty list.
            if (enableAuditing && returnValue > 0)
               LogSaveChangesData(result);

            return returnValue;
        }

        private List<AuditDataModel> GetLogEntries()
        {
            try
            {
				// Unchanged and Detached entries are left out, so only pending inserts, updates
				// and deletes are audited.
				List<EntityEntry> modifiedEntities = _context.ChangeTracker.Entries().Where(p => p.State == Microsoft.EntityFrameworkCore.EntityState.Added
																						|| p.State == Microsoft.EntityFrameworkCore.EntityState.Modified
																						|| p.State == Microsoft.EntityFrameworkCore.EntityState.Deleted).ToList();

                // Returning early skips the user and menu lookups when nothing is pending.
                if (modifiedEntities.Count == 0)
                    return new List<AuditDataModel>();

                // If the user or menu is not found, the property reads below throw. The catch then
                // returns an empty list, and the save goes ahead unaudited.
                var user = _context.SecurityUser.SingleOrDefault(p => p.SecurityUserCode == LogData.UserCode);
                var menu = _context.SystemMenu.SingleOrDefault(p => p.SystemMenuCode == LogData.MenuCode);

                LogData.UserDescription = user.Name;
                LogData.UserDescriptionAr = user.Arabic_Name;
                LogData.MenuDescription = menu.Name;
                LogData.MenuDescriptionAr = menu.Arabic_Name;

                // LogData is copied into the logging library's own model type, which GetLogEntries
                // takes.
                var repoLogData = new LogDataModel();
                var repo = new AuditingDataRepository(LoggingConnectionString);
                repo.CopyObject(LogData, ref repoLogData);
				return repo.GetLogEntries(modifiedEntities, repoLogData);
            }
            catch (Exception)
            {
                #region Prevent insert

                /*Do not let the code fail because of auditing issue.*/

                #endregion

                return new List<AuditDataModel>();
            }
        }

        /// <summary>
        /// This runs after the save has committed. A failure here is swallowed, so committed
        /// changes can end up with no audit records.
        /// </summary>
        private void LogSaveChangesData(List<AuditDataModel> logEntries)
        {
            try
            {
                var repo = new AuditingDataRepository(LoggingConnectionString);
                repo.Log(logEntries);
            }
            catch (Exception)
            {
                #region Prevent insert

                /*Do not let the code fail because of auditing issue.*/

                #endregion
            }
        }
        #endregion
        #region Repositories

        /// <summary>
        /// Each get returns a fresh instance over the same _context. Disposing a repository that
        /// disposes its context, such as CourseMediaRepo or CoursePlanEmployeeDegreeRepo, disposes
        /// this unit of work's context too.
        /// </summary>
        public IGenericReadRepository<SharedKernel.Global.Entities.ConfigParameter> ConfigParameterRepository =>
         new GenericReadRepository<SharedKernel.Global.Entities.ConfigParameter>(_context);

        public IGenericReadRepository<SharedKernel.Global.Entities.Department> DepartmentRepository =>
            new GenericReadRepository<SharedKernel.Global.Entities.Department>(_context);

        public IGenericReadRepository<SharedKernel.Global.Entities.Division> DivisionRepository =>
            new GenericReadRepository<SharedKernel.Global.Entities.Division>(_context);

        public IGenericReadRepository<SharedKernel.Global.Entities.Employee> EmployeeRepository =>
            new GenericReadRepository<SharedKernel.Global.Entities.Employee>(_context);

        public IGenericReadRepository<SharedKernel.Global.Entities.EmployeesExtend> EmployeesExtendRepository =>
            new GenericReadRepository<SharedKernel.Global.Entities.EmployeesExtend>(_context);

        public IGenericReadRepository<SharedKernel.Global.Entities.Level> LevelRepository =>
            new GenericReadRepository<SharedKernel.Global.Entities.Level>(_context);

        public IGenericReadRepository<SharedKernel.Global.Entities.Position> PositionRepository =>
            new GenericReadRepository<SharedKernel.Global.Entities.Position>(_context);

        public IGenericReadRepository<SharedKernel.Global.Entities.Section> SectionRepository =>
            new GenericReadRepository<SharedKernel.Global.Entities.Section>(_context);
        public IGenericReadRepository<SharedKernel.Global.Entities.SecurityUser> SecurityUserRepository =>
            new GenericReadRepository<SharedKernel.Global.Entities.SecurityUser>(_context);

        public ICommonRepo CommonRepo =>
        new CommonRepo(_context);

        public IGenericAuditRepository<Entities.CourseCategory> CourseCategoryRepository =>
            new GenericAuditRepository<Entities.CourseCategory>(_context);
        public IGenericAuditRepository<Entities.AcademicYear> AcademicYearRepository =>
            new GenericAuditRepository<Entities.AcademicYear>(_context);

        public ITrainerRepo<Entities.Trainer> TrainerRepository =>
            new TrainerRepo(_context);

        public ICourseRepo<Entities.Course> CourseRepository =>
            new CourseRepo(_context);

        public ICoursePlanRepo<Entities.CoursePlan> CoursePlanRepository =>
            new CoursePlanRepo(_context);

        public ICoursePlanEmployeeDegreeRepo<Entities.CoursePlanEmployeeDegree> CoursePlanEmployeeDegreeRepository =>
            new CoursePlanEmployeeDegreeRepo(_context);

        public ICoursePlanSessionAttendanceRepo<Entities.CoursePlanSessionAttendance> CoursePlanSessionAttendanceRepository =>
            new CoursePlanSessionAttendanceRepo(_context);

        public ICoursePlanRegistrationRepo<DAL.Training.Entities.CoursePlanRegistration> CoursePlanRegistrationRepository =>
            new CoursePlanRegistrationRepo(_context);

        public ICoursePlanSessionRepo<Entities.CoursePlanSession> CoursePlanSessionRepository =>
            new CoursePlanSessionRepo(_context);

        public ICourseMediaRepo<Entities.CourseMedia> CourseMediaRepository =>
            new CourseMediaRepo(_context);

        public ICoursePlanMediaRepo<Entities.CoursePlanMedia> CoursePlanMediaRepository =>
            new CoursePlanMediaRepo(_context);

        public IConfigParametersRepo ConfigParametersRepo =>
            new ConfigParametersRepo(_context);

        public IRequiredPositionCoursesRepo RequiredPositionCoursesRepo =>
            new RequiredPositionCoursesRepo(_context);

        #endregion
    }
}
