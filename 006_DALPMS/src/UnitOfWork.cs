/*
 * Hands out repositories over one PMS context and commits their work through AuditedCommit.
 * Callers read repositories from the properties and make their changes. They may set LogData, then
 * call Commit. Every property builds a fresh repository object around the same context, so
 * entities tracked through one are seen by the others. Dispose releases that context, so it has to
 * come after the last Commit and the last repository call.
 */
using SharedKernel.DAL;
using DAL.PMS.ApplicationContext;
using DALTATO.ArchitectureBase;
using DAL.PMS.IRepositories;
using DAL.PMS.IRepositories.Appraisal;
using DAL.PMS.IRepositories.PerformanceSystem;
using DAL.PMS.Repositories;
using DAL.PMS.Repositories.Appraisal;
using DAL.PMS.Repositories.PerformanceSystem;
using DALTATO.ArchitectureBase.IRepositories;

namespace DAL.PMS
{
    /// <summary>
    /// Holds one PMSContext shared by every repository it hands out, so a single Commit saves the
    /// changes made through any of them. Set LogData before Commit to turn on auditing.
    /// </summary>
    public class UnitOfWork : IUnitOfWork
    {
        #region Fields, Properties, Constructor
        /// <summary>
        /// Passed to every repository built here. Dispose sets it to null, so a property read after
        /// Dispose hands the new repository a null context.
        /// </summary>
        private PMSContext _context;
        /// <summary>
        /// Read from ConnectionManager on each access and not cached, so Commit gets the value
        /// current at the moment it is called.
        /// </summary>
        private string LoggingConnectionString => ConnectionManager.BranchLogConnectionString;

        /// <summary>
        /// Null unless the caller sets it. Commit passes whatever is here when it runs, so a value
        /// set after Commit does not affect that save.
        /// </summary>
        public LogData LogData { get; set; }

        /// <summary>
        /// The context comes from the caller and is not created here, yet this instance disposes it
        /// in Dispose.
        /// </summary>
        public UnitOfWork(PMSContext context)
        {
            _context = context;
        }
        #endregion

        #region Methods
        /// <summary>
        /// Repositories obtained from this instance hold the same context object, so none of them
        /// should be used once this runs.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Only the disposing path releases the context. A null context means Dispose already ran,
        /// so repeated calls do nothing.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposing || _context == null)
                return;

            _context.Dispose();
            _context = null;
        }

        /// <summary>
        /// Passes the context, the current LogData and the log connection string read at this
        /// moment to AuditedCommit, and returns its integer result unchanged.
        /// </summary>
        public int Commit() => AuditedCommit.Commit(_context, LogData, LoggingConnectionString);
        #endregion

        #region Repositories
        /// <summary>
        /// Each getter runs on every access and returns a new repository. Two reads of the same
        /// property give two objects that still share one context, and creating one costs only a
        /// constructor call.
        /// </summary>
        public IDepartmentRepo DepartmentRepo =>
            new DepartmentRepo(_context);

        public IEmployeeRepo EmployeeRepo =>
            new EmployeeRepo(_context);

        /// <summary>
        /// PositionRepo and PenaltiesListRepo dispose the context they receive. Disposing either
        /// one therefore also closes this unit of work's context.
        /// </summary>
        public IPositionRepo PositionRepo =>
            new PositionRepo(_context);

        public IPenaltiesListRepo PenaltiesListRepo =>
            new PenaltiesListRepo(_context);

        /// <summary>
        /// Section and SecurityUser repositories are dedicated classes exposed through non-generic
        /// interfaces, like the department and employee ones above.
        /// </summary>
        public ISectionRepo SectionRepo =>
            new SectionRepo(_context);

        public ISecurityUserRepo SecurityUserRepo =>
            new SecurityUserRepo(_context);

        /// <summary>
        /// Entities.UserType resolves to DAL.PMS.Entities.UserType through the enclosing namespace.
        /// Each getter returns its interface type, so the interface chosen here decides which
        /// operations callers see.
        /// </summary>
        public IGenericReadRepository<Entities.UserType> UserTypeRepository =>
            new GenericReadRepository<Entities.UserType>(_context);

        /// <summary>
        /// CalculationMethod and CategoryType from the Appraisal namespace use the plain generic
        /// repository. The other Appraisal entities below use dedicated classes.
        /// </summary>
        public IGenericRepository<DAL.PMS.Entities.Appraisal.CalculationMethod> CalculationMethodRepo =>
            new GenericRepository<DAL.PMS.Entities.Appraisal.CalculationMethod>(_context);

        public IGenericRepository<DAL.PMS.Entities.Appraisal.CategoryType> CategoryTypeRepo =>
            new GenericRepository<DAL.PMS.Entities.Appraisal.CategoryType>(_context);

        /// <summary>
        /// From here on, each Appraisal entity gets a dedicated class. Its interface is generic
        /// over the entity, while the class itself is fixed to that entity and needs only the
        /// context.
        /// </summary>
        public IAppraisalCategoryRepo<DAL.PMS.Entities.Appraisal.AppraisalCategory> AppraisalCategoryRepo =>
            new AppraisalCategoryRepo(_context);

        public IAppraisalCategoryDepartmentRepo<DAL.PMS.Entities.Appraisal.AppraisalCategoryDepartment> AppraisalCategoryDepartmentRepo =>
            new AppraisalCategoryDepartmentRepo(_context);

        public IAppraisalCategoryTypeRepo<DAL.PMS.Entities.Appraisal.AppraisalCategoryType> AppraisalCategoryTypeRepo =>
            new AppraisalCategoryTypeRepo(_context);

        public IAppraisalElementRepo<DAL.PMS.Entities.Appraisal.AppraisalElement> AppraisalElementRepo =>
            new AppraisalElementRepo(_context);

        public IAppraisalElementCategoryRepo<DAL.PMS.Entities.Appraisal.AppraisalElementCategory> AppraisalElementCategoryRepo =>
            new AppraisalElementCategoryRepo(_context);

        public IAppraisalElementEmployeeRepo<DAL.PMS.Entities.Appraisal.AppraisalElementEmployee> AppraisalElementEmployeeRepo =>
            new AppraisalElementEmployeeRepo(_context);

        public IAppraisalElementGroupRepo<DAL.PMS.Entities.Appraisal.AppraisalElementGroup> AppraisalElementGroupRepo =>
            new AppraisalElementGroupRepo(_context);

        public IAppraisalElementPositionRepo<DAL.PMS.Entities.Appraisal.AppraisalElementPosition> AppraisalElementPositionRepo =>
            new AppraisalElementPositionRepo(_context);

        public IAppraisalElementSectionRepo<DAL.PMS.Entities.Appraisal.AppraisalElementSection> AppraisalElementSectionRepo =>
            new AppraisalElementSectionRepo(_context);

        public IAppraisalElementLevelRepo<DAL.PMS.Entities.Appraisal.AppraisalElementLevel> AppraisalElementLevelRepo =>
            new AppraisalElementLevelRepo(_context);

        public IAppraisallevelRepo<DAL.PMS.Entities.Appraisal.Appraisallevel> AppraisallevelRepo =>
            new AppraisallevelRepo(_context);

        /// <summary>
        /// The six attendance-point repositories are separate classes over the same context, so
        /// rows staged through several of them go out in one Commit.
        /// </summary>
        public IAttendancePointMissingFingerprintRepo<DAL.PMS.Entities.Appraisal.AttendancePointMissingFingerprint> AttendancePointMissingFingerprintRepo =>
            new AttendancePointMissingFingerprintRepo(_context);

        public IAttendancePointPenaltyRepo<DAL.PMS.Entities.Appraisal.AttendancePointPenalty> AttendancePointPenaltyRepo =>
            new AttendancePointPenaltyRepo(_context);

        public IAttendancePointSetupRepo<DAL.PMS.Entities.Appraisal.AttendancePointSetup> AttendancePointSetupRepo =>
            new AttendancePointSetupRepo(_context);

        public IAttendancePointShortAndLateRepo<DAL.PMS.Entities.Appraisal.AttendancePointShortAndLate> AttendancePointShortAndLateRepo =>
            new AttendancePointShortAndLateRepo(_context);

        public IAttendancePointTimePermissionRepo<DAL.PMS.Entities.Appraisal.AttendancePointTimePermission> AttendancePointTimePermissionRepo =>
            new AttendancePointTimePermissionRepo(_context);

        public IAttendancePointVacationRepo<DAL.PMS.Entities.Appraisal.AttendancePointVacation> AttendancePointVacationRepo =>
            new AttendancePointVacationRepo(_context);

        /// <summary>
        /// Curve and Curvedlevel have their own repositories, like the department and employee
        /// evaluation types that follow.
        /// </summary>
        public ICurveRepo<DAL.PMS.Entities.Appraisal.Curve> CurveRepo =>
            new CurveRepo(_context);

        public ICurvedlevelRepo<DAL.PMS.Entities.Appraisal.Curvedlevel> CurvedlevelRepo =>
            new CurvedlevelRepo(_context);

        public IDepartmentAppraisalElementRepo<DAL.PMS.Entities.Appraisal.DepartmentAppraisalElement> DepartmentAppraisalElementRepo =>
            new DepartmentAppraisalElementRepo(_context);

        public IDepartmentAppraisalElementDetailRepo<DAL.PMS.Entities.Appraisal.DepartmentAppraisalElementDetail> DepartmentAppraisalElementDetailRepo =>
            new DepartmentAppraisalElementDetailRepo(_context);

        public IDepartmentEvaluationRepo<DAL.PMS.Entities.Appraisal.DepartmentEvaluation> DepartmentEvaluationRepo =>
            new DepartmentEvaluationRepo(_context);

        public IDepartmentEvaluationCategoryRepo<DAL.PMS.Entities.Appraisal.DepartmentEvaluationCategory> DepartmentEvaluationCategoryRepo =>
            new DepartmentEvaluationCategoryRepo(_context);

        public IEmployeeEvaluationRepo<DAL.PMS.Entities.Appraisal.EmployeeEvaluation> EmployeeEvaluationRepo =>
            new EmployeeEvaluationRepo(_context);

        public IEmployeeEvaluationCategoryRepo<DAL.PMS.Entities.Appraisal.EmployeeEvaluationCategory> EmployeeEvaluationCategoryRepo =>
            new EmployeeEvaluationCategoryRepo(_context);

        public IEmployeeEvaluationItemRepo<DAL.PMS.Entities.Appraisal.EmployeeEvaluationItem> EmployeeEvaluationItemRepo =>
            new EmployeeEvaluationItemRepo(_context);

        /// <summary>
        /// The evaluation-period, repeat-date and evaluation-type repositories all take this same
        /// context, so changes staged through any of them are part of the next Commit.
        /// </summary>
        public IEvaluationPeriodRepo<DAL.PMS.Entities.Appraisal.EvaluationPeriod> EvaluationPeriodRepo =>
            new EvaluationPeriodRepo(_context);

        public IEvaluationPeriodMonthRepo<DAL.PMS.Entities.Appraisal.EvaluationPeriodMonth> EvaluationPeriodMonthRepo =>
            new EvaluationPeriodMonthRepo(_context);

        public IEvaluationRepeatDatesRepo<DAL.PMS.Entities.Appraisal.EvaluationRepeatDates> EvaluationRepeatDatesRepo =>
            new EvaluationRepeatDatesRepo(_context);

        public IEvaluationTypeRepo<DAL.PMS.Entities.Appraisal.EvaluationType> EvaluationTypeRepo =>
            new EvaluationTypeRepo(_context);

        public IEvaluationTypeAllowedEvaluateRepo<DAL.PMS.Entities.Appraisal.EvaluationTypeAllowedEvaluate> EvaluationTypeAllowedEvaluateRepo =>
            new EvaluationTypeAllowedEvaluateRepo(_context);

        public IEvaluationTypeCategoryRepo<DAL.PMS.Entities.Appraisal.EvaluationTypeCategory> EvaluationTypeCategoryRepo =>
            new EvaluationTypeCategoryRepo(_context);

        public IEvaluationTypeCategoryElementRepo<DAL.PMS.Entities.Appraisal.EvaluationTypeCategoryElement> EvaluationTypeCategoryElementRepo =>
            new EvaluationTypeCategoryElementRepo(_context);

        public IEvaluationTypeElementCategoryRepo<DAL.PMS.Entities.Appraisal.EvaluationTypeElementCategory> EvaluationTypeElementCategoryRepo =>
            new EvaluationTypeElementCategoryRepo(_context);

        public IEvaluationTypeElementCategoryDetailRepo<DAL.PMS.Entities.Appraisal.EvaluationTypeElementCategoryDetail> EvaluationTypeElementCategoryDetailRepo =>
            new EvaluationTypeElementCategoryDetailRepo(_context);

        public IEvaluationTypeEmployeeRepo<DAL.PMS.Entities.Appraisal.EvaluationTypeEmployee> EvaluationTypeEmployeeRepo =>
            new EvaluationTypeEmployeeRepo(_context);

        public IEvaluationTypeEmployeeElementRepo<DAL.PMS.Entities.Appraisal.EvaluationTypeEmployeeElement> EvaluationTypeEmployeeElementRepo =>
            new EvaluationTypeEmployeeElementRepo(_context);

        public IEvaluationTypeEmployeeElementDetailRepo<DAL.PMS.Entities.Appraisal.EvaluationTypeEmployeeElementDetail> EvaluationTypeEmployeeElementDetailRepo =>
            new EvaluationTypeEmployeeElementDetailRepo(_context);

        public IEvaluationTypeEmployeeElementFinalDetailRepo<DAL.PMS.Entities.Appraisal.EvaluationTypeEmployeeElementFinalDetail> EvaluationTypeEmployeeElementFinalDetailRepo =>
            new EvaluationTypeEmployeeElementFinalDetailRepo(_context);

        public IEvaluationTypeSetupRepo<DAL.PMS.Entities.Appraisal.EvaluationTypeSetup> EvaluationTypeSetupRepo =>
            new EvaluationTypeSetupRepo(_context);

        /// <summary>
        /// Supervisor privilege repositories for employees and for sections are separate classes,
        /// each typed by its own Appraisal entity.
        /// </summary>
        public ISupervisorPrivilegeEmployeeRepo<DAL.PMS.Entities.Appraisal.SupervisorPrivilegeEmployee> SupervisorPrivilegeEmployeeRepo =>
            new SupervisorPrivilegeEmployeeRepo(_context);

        public ISupervisorPrivilegeSectionRepo<DAL.PMS.Entities.Appraisal.SupervisorPrivilegeSection> SupervisorPrivilegeSectionRepo =>
            new SupervisorPrivilegeSectionRepo(_context);

        public IPromotionStatusRepo<DAL.PMS.Entities.Appraisal.PromotionStatus> PromotionStatusRepo =>
            new PromotionStatusRepo(_context);

        /// <summary>
        /// Department and section relationships each get a dedicated repository, typed by entities
        /// from the Appraisal namespace.
        /// </summary>
        public IDepartmentRelationshipRepo<DAL.PMS.Entities.Appraisal.DepartmentRelationship> DepartmentRelationshipRepo =>
            new DepartmentRelationshipRepo(_context);

        public ISectionRelationshipRepo<DAL.PMS.Entities.Appraisal.SectionRelationship> SectionRelationshipRepo =>
            new SectionRelationshipRepo(_context);

        /// <summary>
        /// HowToMeasure and TargetValueType come straight from DAL.PMS.Entities, outside the
        /// Appraisal and PerformanceSystem namespaces, and get the plain generic repository.
        /// </summary>
        public IGenericRepository<DAL.PMS.Entities.HowToMeasure> HowToMeasureRepository =>
            new GenericRepository<DAL.PMS.Entities.HowToMeasure>(_context);

        public IGenericRepository<DAL.PMS.Entities.TargetValueType> TargetValueTypeRepository =>
            new GenericRepository<DAL.PMS.Entities.TargetValueType>(_context);

        /// <summary>
        /// ConfigParametersRepo is exposed through a non-generic interface, so its operations are
        /// fixed by that interface and not by a type argument.
        /// </summary>
        public IConfigParametersRepo ConfigParameterRepository =>
            new ConfigParametersRepo(_context);

        /// <summary>
        /// Division, EmployeesExtend and Level are SharedKernel.Global types. They receive the PMS
        /// context like every other repository here, so they read from whatever database that
        /// context points at.
        /// </summary>
        public IGenericReadRepository<SharedKernel.Global.Entities.Division> DivisionRepository =>
            new GenericReadRepository<SharedKernel.Global.Entities.Division>(_context);

        public IGenericReadRepository<SharedKernel.Global.Entities.EmployeesExtend> EmployeesExtendRepository =>
            new GenericReadRepository<SharedKernel.Global.Entities.EmployeesExtend>(_context);

        public IGenericReadRepository<SharedKernel.Global.Entities.Level> LevelRepository =>
            new GenericReadRepository<SharedKernel.Global.Entities.Level>(_context);

        /// <summary>
        /// MeasureType and MeasureCategory use GenericAuditRepository. That is the third generic
        /// kind in this class, next to the read and plain generic repositories.
        /// </summary>
        public IGenericAuditRepository<DAL.PMS.Entities.MeasureType> MeasureTypeRepository =>
            new GenericAuditRepository<DAL.PMS.Entities.MeasureType>(_context);

        public IGenericAuditRepository<DAL.PMS.Entities.MeasureCategory> MeasureCategoryRepository =>
            new GenericAuditRepository<DAL.PMS.Entities.MeasureCategory>(_context);

        /// <summary>
        /// MeasureSetting and its assignation have dedicated repositories, typed by entities from
        /// DAL.PMS.Entities.
        /// </summary>
        public IMeasureSettingRepo<DAL.PMS.Entities.MeasureSetting> MeasureSettingRepo =>
            new MeasureSettingRepo(_context);

        public IMeasureSettingAssignationRepo<DAL.PMS.Entities.MeasureSettingAssignation> MeasureSettingAssignationRepo =>
            new MeasureSettingAssignationRepo(_context);

        /// <summary>
        /// PerformanceSysCommonRepo's interface takes no entity type argument, so it is not bound
        /// to a single entity set.
        /// </summary>
        public IPerformanceSysCommonRepo PerformanceSysCommonRepo =>
            new PerformanceSysCommonRepo(_context);

        /// <summary>
        /// MeasureTool goes through the audit repository, while MeasureToolType below gets only a
        /// read repository.
        /// </summary>
        public IGenericAuditRepository<DAL.PMS.Entities.PerformanceSystem.MeasureTool> MeasureToolRepository =>
            new GenericAuditRepository<DAL.PMS.Entities.PerformanceSystem.MeasureTool>(_context);

        public IGenericReadRepository<Entities.PerformanceSystem.MeasureToolType> MeasureToolTypeRepository =>
            new GenericReadRepository<Entities.PerformanceSystem.MeasureToolType>(_context);

        public IGenericAuditRepository<DAL.PMS.Entities.PerformanceSystem.CompanyGoal> CompanyGoalRepository =>
            new GenericAuditRepository<DAL.PMS.Entities.PerformanceSystem.CompanyGoal>(_context);

        public IGenericAuditRepository<DAL.PMS.Entities.PerformanceSystem.GoalType> GoalTypeRepository =>
            new GenericAuditRepository<DAL.PMS.Entities.PerformanceSystem.GoalType>(_context);

        /// <summary>
        /// Objective and KPIElement have dedicated repositories. KPIElementUserType, the next
        /// entry, uses the plain generic one.
        /// </summary>
        public IObjectiveRepo<DAL.PMS.Entities.PerformanceSystem.Objective> ObjectiveRepository =>
            new ObjectiveRepo(_context);

        public IKPIElementRepo<DAL.PMS.Entities.PerformanceSystem.KPIElement> KPIElementRepository =>
            new KPIElementRepo(_context);

        public IGenericRepository<Entities.PerformanceSystem.KPIElementUserType> KPIElementUserTypeRepository =>
            new GenericRepository<Entities.PerformanceSystem.KPIElementUserType>(_context);

        /// <summary>
        /// PMS.Entities resolves to DAL.PMS.Entities because this code sits inside namespace
        /// DAL.PMS. The same entity namespace is also written here as DAL.PMS.Entities and as
        /// Entities.
        /// </summary>
        public IGenericAuditRepository<PMS.Entities.PerformanceSystem.CompetencyType> CompetencyTypeRepository =>
            new GenericAuditRepository<PMS.Entities.PerformanceSystem.CompetencyType>(_context);

        /// <summary>
        /// CompetencyRule gets a read repository, while CompetencyType above and Competency below
        /// go through the audit repository.
        /// </summary>
        public IGenericReadRepository<PMS.Entities.PerformanceSystem.CompetencyRule> CompetencyRuleRepository =>
            new GenericReadRepository<PMS.Entities.PerformanceSystem.CompetencyRule>(_context);

        public IGenericAuditRepository<PMS.Entities.PerformanceSystem.Competency> CompetencyRepository =>
            new GenericAuditRepository<PMS.Entities.PerformanceSystem.Competency>(_context);

        public IGenericRepository<DAL.PMS.Entities.PerformanceSystem.CompetencyCompetencyType> CompetencyCompetencyTypeRepo =>
            new GenericRepository<DAL.PMS.Entities.PerformanceSystem.CompetencyCompetencyType>(_context);

        /// <summary>
        /// CompetencyElement has a dedicated repository. Its section, position and level entities
        /// further down get read repositories.
        /// </summary>
        public ICompetencyElementRepo<DAL.PMS.Entities.PerformanceSystem.CompetencyElement> CompetencyElementRepo =>
            new CompetencyElementRepo(_context);

        /// <summary>
        /// Evaluation and SubEvaluation both go through the audit repository.
        /// </summary>
        public IGenericAuditRepository<DAL.PMS.Entities.PerformanceSystem.Evaluation> EvaluationRepository =>
            new GenericAuditRepository<DAL.PMS.Entities.PerformanceSystem.Evaluation>(_context);

        public IGenericAuditRepository<DAL.PMS.Entities.PerformanceSystem.SubEvaluation> SubEvaluationRepository =>
            new GenericAuditRepository<DAL.PMS.Entities.PerformanceSystem.SubEvaluation>(_context);

        public IGenericReadRepository<PMS.Entities.PerformanceSystem.CompetencyElementSection> CompetencyElementSectionRepository =>
            new GenericReadRepository<PMS.Entities.PerformanceSystem.CompetencyElementSection>(_context);

        public IGenericReadRepository<PMS.Entities.PerformanceSystem.CompetencyElementPosition> CompetencyElementPositionRepository =>
            new GenericReadRepository<PMS.Entities.PerformanceSystem.CompetencyElementPosition>(_context);

        public IGenericReadRepository<PMS.Entities.PerformanceSystem.CompetencyElementLevel> CompetencyElementLevelRepository =>
            new GenericReadRepository<PMS.Entities.PerformanceSystem.CompetencyElementLevel>(_context);

        /// <summary>
        /// EvaluationTrack uses the audit repository, while EvaluationTrackDetail uses the plain
        /// generic one.
        /// </summary>
        public IGenericAuditRepository<DAL.PMS.Entities.PerformanceSystem.EvaluationTrack> EvaluationTrackRepository =>
            new GenericAuditRepository<DAL.PMS.Entities.PerformanceSystem.EvaluationTrack>(_context);

        public IGenericRepository<DAL.PMS.Entities.PerformanceSystem.EvaluationTrackDetail> EvaluationTrackDetailRepository =>
            new GenericRepository<DAL.PMS.Entities.PerformanceSystem.EvaluationTrackDetail>(_context);

        /// <summary>
        /// KPICalculationMethod gets a read repository.
        /// </summary>
        public IGenericReadRepository<DAL.PMS.Entities.PerformanceSystem.KPICalculationMethod> KPICalculationMethodRepository =>
            new GenericReadRepository<DAL.PMS.Entities.PerformanceSystem.KPICalculationMethod>(_context);

        /// <summary>
        /// In the appraisal-setting group, the setting, employee and period entities have dedicated
        /// classes. The detail uses the plain generic repository, and the period detail uses a read
        /// repository.
        /// </summary>
        public IAppraisalSettingRepo<DAL.PMS.Entities.PerformanceSystem.AppraisalSetting> AppraisalSettingRepo =>
            new AppraisalSettingRepo(_context);

        public IGenericRepository<DAL.PMS.Entities.PerformanceSystem.AppraisalSettingDetail> AppraisalSettingDetailRepo =>
            new GenericRepository<DAL.PMS.Entities.PerformanceSystem.AppraisalSettingDetail>(_context);

        public IAppraisalSettingEmployeeRepo<DAL.PMS.Entities.PerformanceSystem.AppraisalSettingEmployee> AppraisalSettingEmployeeRepo =>
            new AppraisalSettingEmployeeRepo(_context);

        public IAppraisalSettingPeriodRepo<DAL.PMS.Entities.PerformanceSystem.AppraisalSettingPeriod> AppraisalSettingPeriodRepo =>
            new AppraisalSettingPeriodRepo(_context);

        public IGenericReadRepository<DAL.PMS.Entities.PerformanceSystem.AppraisalSettingPeriodDetail> AppraisalSettingPeriodDetailRepo =>
            new GenericReadRepository<DAL.PMS.Entities.PerformanceSystem.AppraisalSettingPeriodDetail>(_context);

        /// <summary>
        /// The goal-setting group follows the same split. The setting has a dedicated class, its
        /// detail has a read repository and the responsible entity has the plain generic one.
        /// </summary>
        public IAppraisalGoalSettingRepo<DAL.PMS.Entities.PerformanceSystem.AppraisalGoalSetting> AppraisalGoalSettingRepo =>
            new AppraisalGoalSettingRepo(_context);

        public IGenericReadRepository<DAL.PMS.Entities.PerformanceSystem.AppraisalGoalSettingDetail> AppraisalGoalSettingDetailRepo =>
            new GenericReadRepository<DAL.PMS.Entities.PerformanceSystem.AppraisalGoalSettingDetail>(_context);

        public IGenericRepository<DAL.PMS.Entities.PerformanceSystem.AppraisalGoalSettingResponsible> AppraisalGoalSettingResponsibleRepo =>
            new GenericRepository<DAL.PMS.Entities.PerformanceSystem.AppraisalGoalSettingResponsible>(_context);

        /// <summary>
        /// AppraisalGoalObjective has a dedicated class. Its detail and KPI entities use the plain
        /// generic repository, and its detail history has a dedicated class.
        /// </summary>
        public IAppraisalGoalObjectiveRepo<DAL.PMS.Entities.PerformanceSystem.AppraisalGoalObjective> AppraisalGoalObjectiveRepo =>
            new AppraisalGoalObjectiveRepo(_context);

        public IGenericRepository<DAL.PMS.Entities.PerformanceSystem.AppraisalGoalObjectiveDetail> AppraisalGoalObjectiveDetailRepo =>
            new GenericRepository<DAL.PMS.Entities.PerformanceSystem.AppraisalGoalObjectiveDetail>(_context);

        public IGenericRepository<DAL.PMS.Entities.PerformanceSystem.AppraisalGoalObjectiveKPI> AppraisalGoalObjectiveKPIRepo =>
            new GenericRepository<DAL.PMS.Entities.PerformanceSystem.AppraisalGoalObjectiveKPI>(_context);

        public IAppGoalObjectiveDetailHistoryRepo<DAL.PMS.Entities.PerformanceSystem.AppraisalGoalObjectiveDetailHistory> AppGoalObjectiveDetailHistoryRepo =>
            new AppGoalObjectiveDetailHistoryRepo(_context);

        /// <summary>
        /// The three appraisal-employee repositories are dedicated classes typed by their
        /// PerformanceSystem entities. AppEmployeeEvaluationRepo, after them, has a non-generic
        /// interface.
        /// </summary>
        public IAppraisalEmployeeperiodRepo<DAL.PMS.Entities.PerformanceSystem.AppraisalEmployeeperiod> AppraisalEmployeeperiodRepo =>
            new AppraisalEmployeeperiodRepo(_context);

        public IAppraisalEmployeeSubEvaluationRepo<DAL.PMS.Entities.PerformanceSystem.AppraisalEmployeeSubEvaluation> AppraisalEmployeeSubEvaluationRepo =>
            new AppraisalEmployeeSubEvaluationRepo(_context);

        public IAppraisalEmployeeKPIRepo<DAL.PMS.Entities.PerformanceSystem.AppraisalEmployeeKPI> AppraisalEmployeeKPIRepo =>
            new AppraisalEmployeeKPIRepo(_context);

        public IAppEmployeeEvaluationRepo AppEmployeeEvaluationRepo =>
            new AppEmployeeEvaluationRepo(_context);

        /// <summary>
        /// The competency-setting, type-setting and type-setting-detail repositories are dedicated
        /// classes. CompetencySettingAttendance goes through the audit repository.
        /// </summary>
        public ICompetencySettingRepo<PMS.Entities.PerformanceSystem.CompetencySetting> CompetencySettingRepo =>
            new CompetencySettingRepo(_context);

        public ICompetencyTypeSettingRepo<PMS.Entities.PerformanceSystem.CompetencyTypeSetting> CompetencyTypeSettingRepo =>
            new CompetencyTypeSettingRepo(_context);

        public ICompetencyTypeSettingDetailRepo<PMS.Entities.PerformanceSystem.CompetencyTypeSettingDetail> CompetencyTypeSettingDetailRepo =>
            new CompetencyTypeSettingDetailRepo(_context);

        public IGenericAuditRepository<DAL.PMS.Entities.PerformanceSystem.CompetencySettingAttendance> CompetencySettingAttendanceRepo =>
            new GenericAuditRepository<DAL.PMS.Entities.PerformanceSystem.CompetencySettingAttendance>(_context);

        /// <summary>
        /// CompetencyManagerEvaluation has a dedicated class. The manager user, app evaluation
        /// type, hierarchy and user-employee entities that follow get read repositories.
        /// </summary>
        public ICompetencyManagerEvaluationRepo<Entities.PerformanceSystem.CompetencyManagerEvaluation> CompetencyManagerEvaluationRepo =>
            new CompetencyManagerEvaluationRepo(_context);

        public IGenericReadRepository<Entities.PerformanceSystem.CompetencyManagerUser> CompetencyManagerUserRepo =>
            new GenericReadRepository<Entities.PerformanceSystem.CompetencyManagerUser>(_context);

        public IGenericReadRepository<Entities.PerformanceSystem.AppEvaluationType> AppEvaluationTypeRepo =>
            new GenericReadRepository<Entities.PerformanceSystem.AppEvaluationType>(_context);

        public IGenericReadRepository<Entities.PerformanceSystem.CompetencyManagerHierarchy> CompetencyManagerHierarchyRepo =>
            new GenericReadRepository<Entities.PerformanceSystem.CompetencyManagerHierarchy>(_context);

        public IGenericReadRepository<Entities.PerformanceSystem.CompetencyManagerUserEmployee> CompetencyManagerUserEmployeeRepo =>
            new GenericReadRepository<Entities.PerformanceSystem.CompetencyManagerUserEmployee>(_context);

        /// <summary>
        /// The competency type, competency, element and course evaluation entities all use the
        /// plain generic repository.
        /// </summary>
        public IGenericRepository<Entities.PerformanceSystem.CompetencyTypeEvaluation> CompetencyTypeEvaluationRepo =>
            new GenericRepository<Entities.PerformanceSystem.CompetencyTypeEvaluation>(_context);

        public IGenericRepository<Entities.PerformanceSystem.CompetencyEvaluation> CompetencyEvaluationRepo =>
            new GenericRepository<Entities.PerformanceSystem.CompetencyEvaluation>(_context);

        public IGenericRepository<Entities.PerformanceSystem.CompetencyElementEvaluation> CompetencyElementEvaluationRepo =>
            new GenericRepository<Entities.PerformanceSystem.CompetencyElementEvaluation>(_context);

        public IGenericRepository<Entities.PerformanceSystem.CompetencyEvaluationCourse> CompetencyEvaluationCourseRepo =>
            new GenericRepository<Entities.PerformanceSystem.CompetencyEvaluationCourse>(_context);

        /// <summary>
        /// Course lives in DAL.PMS.Entities rather than PerformanceSystem, and gets a read
        /// repository.
        /// </summary>
        public IGenericReadRepository<Entities.Course> CourseRepo =>
            new GenericReadRepository<Entities.Course>(_context);

        public ICompetencyApprovalRepo<Entities.PerformanceSystem.CompetencyApproval> CompetencyApprovalRepo =>
            new CompetencyApprovalRepo(_context);

        /// <summary>
        /// AppraisalSettingDetailQuestion comes from DAL.PMS.Entities, not PerformanceSystem, yet
        /// it has a dedicated repository.
        /// </summary>
        public IAppraisalSettingDetailQuestionRepo<Entities.AppraisalSettingDetailQuestion> AppraisalSettingDetailQuestionRepo =>
            new AppraisalSettingDetailQuestionRepo(_context);

        /// <summary>
        /// CloseEvaluationRepo takes the same context as the rest and has a non-generic interface.
        /// </summary>
        public ICloseEvaluationRepo CloseEvaluationRepo =>
            new CloseEvaluationRepo(_context);
        #endregion
    }
}
