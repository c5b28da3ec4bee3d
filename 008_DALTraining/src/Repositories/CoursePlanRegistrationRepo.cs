using DALTATO.ArchitectureBase.IRepositories;
using DALTATO.ExtensionMethods.Paging;
using SharedKernel.Training;
using DAL.Training.IRepositories;
using DAL.Training.Entities;
using DAL.Training.Repositories;
using DAL.Training.Model;
using Microsoft.EntityFrameworkCore;
using DAL.Training.ApplicationContext;
using SharedKernel.Global.Entities;

namespace DAL.Training.Repositories
{
    /// <summary>
    /// Repository implementation for managing course plan registration entities.
    /// Handles CRUD operations for employee course registrations.
    /// </summary>
    public class CoursePlanRegistrationRepo : ICoursePlanRegistrationRepo<CoursePlanRegistration>
    {
        #region Properties
        /// <summary>
        /// Database context for training operations
        /// </summary>
        TrainingContext? _context;
        #endregion

        #region Constructor
        /// <summary>
        /// Initializes a new instance of the CoursePlanRegistrationRepo class
        /// </summary>
        /// <param name="context">Training database context</param>
        public CoursePlanRegistrationRepo(TrainingContext context)
        {
            this._context = context;
        }
        #endregion

        #region Dispose

        /// <summary>
        /// Disposes the repository and releases resources
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Protected dispose method for proper disposal pattern
        /// </summary>
        /// <param name="disposing">Whether disposing is true or false</param>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposing) return;
            if (this._context == null) return;

            this._context.Dispose();
            this._context = null;
        }
        #endregion

        #region Methods

        /// <summary>
        /// Adds a single course plan registration entity to the database context
        /// </summary>
        /// <param name="entity">Course plan registration entity to add</param>
        public void Add(CoursePlanRegistration entity)
        {
            // Nothing is written until the caller saves the context.
            _context.CoursePlanRegistrations.Add(entity);
        }

        /// <summary>
        /// Adds multiple course plan registration entities to the database context
        /// </summary>
        /// <param name="entities">List of course plan registration entities to add</param>
        public void Add(List<CoursePlanRegistration> entities)
        {
            // An empty list adds nothing.
            _context.CoursePlanRegistrations.AddRange(entities);
        }

        /// <summary>
        /// Creates attendance and degree tracking records for all sessions of a course plan
        /// </summary>
        /// <param name="coursePlanCode">Unique identifier of the course plan</param>
        /// <param name="employeeCode">Unique identifier of the employee</param>
        /// <param name="audit">Audit information for the records</param>
        public void AddAttendenaceAndDegreesLines(int coursePlanCode, int employeeCode, CreateModify audit)
        {
            // The course plan must exist; its IsHasDegrees flag is read unconditionally below.
            var coursePlan = _context.CoursePlans.FirstOrDefault(p => p.CoursePlanCode == coursePlanCode);

            // Attendance is created only for sessions that exist at this moment. Sessions added to
            // the plan later get no row from this method. A plan with no sessions gets no
            // attendance rows.
            var coursePlanSessions = _context.CoursePlanSessions.Where(p => p.CoursePlanCode == coursePlanCode).ToList();

            List<CoursePlanSessionAttendance> coursePlanSessionAttendances = new List<CoursePlanSessionAttendance>();

            coursePlanSessions.ForEach(p =>
            {
                // Every session starts as Absent for the employee. Example: a plan with 4 sessions
                // yields 4 Absent rows.
                coursePlanSessionAttendances.Add(new CoursePlanSessionAttendance()
                {
                    CoursePlanSessionCode = p.CoursePlanSessionCode,
                    EmployeeCode = employeeCode,
                    Status = (int)AttendanceStatus.Absent,
                    Audit = CreateModify.FillAuditProperty(audit, new CreateModify(), CreateModify.FillOptions.CreationProperties)
                });
            });

            _context.CoursePlanSessionAttendances.AddRange(coursePlanSessionAttendances);

            // A zero grade is created only for graded plans, with a single row per employee for
            // the whole plan.
            if (coursePlan.IsHasDegrees)
            {
                _context.CoursePlanEmployeeDegrees.Add(
                    new CoursePlanEmployeeDegree()
                    {
                        CoursePlanCode = coursePlanCode,
                        EmployeeCode = employeeCode,
                        Degree = 0,
                        Audit = CreateModify.FillAuditProperty(audit, new CreateModify(), CreateModify.FillOptions.CreationProperties)
                    });
            }
        }

        /// <summary>
        /// Edits an existing course plan registration entity
        /// </summary>
        /// <param name="entity">Course plan registration entity with updated values</param>
        public void Edit(CoursePlanRegistration entity)
        {
            var item = _context.CoursePlanRegistrations.SingleOrDefault(c => c.CoursePlanRegistrationCode == entity.CoursePlanRegistrationCode);
            // Audit is loaded explicitly so the creation stamp below can be read from it.
            _context.Entry(item).Reference(p => p.Audit).Load();
            // Keeps the stored creation stamp, which must be copied before SetValues runs.
            entity.Audit.CreationDate = item.Audit.CreationDate;
            entity.Audit.CreatedBy = item.Audit.CreatedBy;
            _context.Entry(item).CurrentValues.SetValues(entity);
            _context.Entry(item.Audit).CurrentValues.SetValues(entity.Audit);
        }

        /// <summary>
        /// Retrieves all course plan registration entities with no tracking for read-only operations
        /// </summary>
        /// <returns>Collection of all course plan registration entities</returns>
        public IEnumerable<CoursePlanRegistration> GetAll()
        {
            return _context.CoursePlanRegistrations.AsNoTracking().ToList();
        }

        /// <summary>
        /// Retrieves all registrations for a specific course plan, ordered by status and registration code
        /// </summary>
        /// <param name="coursePlanCode">Unique identifier of the course plan</param>
        /// <returns>Collection of registrations for the specified course plan</returns>
        public IEnumerable<CoursePlanRegistration> GetByCoursePlan(int coursePlanCode)
        {
            // The highest status value comes first. Within one status, rows are ordered by
            // ascending registration code.
            return _context.CoursePlanRegistrations.AsNoTracking().Where(p => p.CoursePlanCode == coursePlanCode).
                OrderByDescending(p=>p.RegistrationStatus).
                ThenBy(p => p.CoursePlanRegistrationCode).ToList();
        }

        /// <summary>
        /// Retrieves a course plan registration by course plan and employee codes
        /// </summary>
        /// <param name="coursePlanCode">Unique identifier of the course plan</param>
        /// <param name="employeeCode">Unique identifier of the employee</param>
        /// <returns>Course plan registration entity if found, null otherwise</returns>
        public CoursePlanRegistration GetCoursePlanRegistrationByEmployeeCode(int coursePlanCode, int employeeCode)
        {
            // Returns the first match or null. The result is not tracked.
            return _context.CoursePlanRegistrations.AsNoTracking().FirstOrDefault(p => p.CoursePlanCode == coursePlanCode && p.EmployeeCode == employeeCode);
        }

        /// <summary>
        /// Retrieves a single course plan registration entity by its unique identifier
        /// </summary>
        /// <param name="id">Unique identifier of the course plan registration</param>
        /// <returns>Course plan registration entity if found, null otherwise</returns>
        public CoursePlanRegistration GetById(int id)
        {
            return _context.CoursePlanRegistrations.FirstOrDefault(x => x.CoursePlanRegistrationCode == id);
        }

        /// <summary>
        /// Removes a course plan registration entity from the database context along with related attendance and degree records
        /// </summary>
        /// <param name="entity">Course plan registration entity to remove</param>
        public void Remove(CoursePlanRegistration entity)
        {
            // Only records already loaded in entity.CoursePlan's sessions, attendances and degrees
            // are removed. The entity must arrive with those collections populated.
            entity.CoursePlan.CoursePlanSessions.ToList().ForEach(p =>
           {
               // Only this employee's attendance is removed. Other employees' attendance for the
               // same sessions stays.
               _context.CoursePlanSessionAttendances.RemoveRange(p.CoursePlanSessionAttendances.Where(x => x.EmployeeCode == entity.EmployeeCode));
           });

            _context.CoursePlanEmployeeDegrees.RemoveRange(entity.CoursePlan.CoursePlanEmployeeDegrees.Where(x => x.EmployeeCode == entity.EmployeeCode));

            // The registration itself is removed last, after its attendance and degree records are
            // queued for deletion; nothing is deleted until the context is saved.
            _context.CoursePlanRegistrations.Remove(entity);
        }

        /// <summary>
        /// Gets the count of registrations for a specific course plan and status, excluding a specific registration
        /// </summary>
        /// <param name="coursePlanCode">Unique identifier of the course plan</param>
        /// <param name="registrationStatus">Registration status to filter by</param>
        /// <param name="coursePlanRegistrationCode">Registration code to exclude from the count</param>
        /// <returns>Count of matching registrations</returns>
        public int GetCoursePlanRegistrationCount(int coursePlanCode, RegistrationStatus registrationStatus, int coursePlanRegistrationCode)
        {
            // Counts saved rows in the database, so registrations added to the context but not yet
            // saved are not included. Excluding one code lets a caller count the others while that
            // registration is being edited. A code that matches no registration counts them all.
            return _context.CoursePlanRegistrations.Count(p => p.CoursePlanCode == coursePlanCode && p.RegistrationStatus == (int)registrationStatus && p.CoursePlanRegistrationCode != coursePlanRegistrationCode);
        }
        #endregion
    }
}
