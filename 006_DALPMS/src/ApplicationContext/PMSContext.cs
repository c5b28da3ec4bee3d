/*
 * Builds the Entity Framework Core context for the organisation, appraisal, performance and survey
 * entities. Each instance turns on lazy-loading proxies and takes its connection string from
 * ConnectionManager, whatever options it was built with. The model is built in two stages:
 * SkipTablesNotMigrated maps shared lookup, security, organisation and survey-answer entities to
 * existing tables that migrations leave alone, and then every entity configuration in this
 * assembly is applied. GetDynamicResult and GetSqlQueryScalar run raw SQL on the context's own
 * connection, outside change tracking. The static OptionsBuild instance supplies a ready-made
 * options object for the constructor.
 */
using DAL.PMS.DbConfiguration;
using DAL.PMS.DbConfiguration.NotDatabaseUpdatedConfigs;
using DAL.PMS.Entities;
using DAL.PMS.Entities.Appraisal;
using DAL.PMS.Entities.PerformanceSystem;
using Microsoft.Data.SqlClient;
using Microsoft.EntityFrameworkCore;
using SharedKernel.DAL.DbConfiguration;
using SharedKernel.Global.Entities;
using System.Data;
using SharedKernel.PMS;
using SqlServerStandIn;
namespace DAL.PMS.ApplicationContext
{
    
    public class PMSContext : DbContext
    {
        /// <summary>
        /// Options come from dependency injection or from PMSContext.ops.DbOptions; either way
        /// OnConfiguring still runs afterwards and adds to them.
        /// </summary>
        public PMSContext(DbContextOptions<PMSContext> options) : base(options) { }
        /// <summary>
        /// This runs for every instance, including instances built from injected options or from
        /// OptionsBuild. UseDatabase here sets the connection string again, so
        /// ConnectionManager.BranchConnectionString is the connection string actually used by every
        /// instance.
        /// </summary>
        protected override void OnConfiguring(DbContextOptionsBuilder optionsBuilder)
        {
            base.OnConfiguring(optionsBuilder);
            // Lazy-loading proxies load a navigation property from the database the first time it
            // is read. EF Core requires such navigations to be virtual and the entity classes to
            // be overridable, or model building fails.
            optionsBuilder.UseLazyLoadingProxies();

            optionsBuilder.UseDatabase(ConnectionManager.BranchConnectionString);
        }
        /// <summary>
        /// Public and static, so it needs only a ModelBuilder and no context instance.
        /// OnModelCreating calls it before the assembly-wide scan.
        /// </summary>
        public static void SkipTablesNotMigrated(ModelBuilder modelBuilder)
        {
            // ExcludeFromMigrations keeps each table in the model for queries and relationships,
            // but migrations never create, alter or drop it. The name given to ToTable overrides
            // the table name EF would otherwise take from the DbSet property, so Budgets maps to
            // "Budget" and Rec_QuestionTemplates to "QuestionTemplate".
            modelBuilder.Entity<SharedKernel.Global.Entities.AppModule>().ToTable("AppModule", t => t.ExcludeFromMigrations());
            modelBuilder.Entity<ConfigParameter>().ToTable("ConfigParameter", t => t.ExcludeFromMigrations());
            modelBuilder.Entity<Department>().ToTable("Departments", t => t.ExcludeFromMigrations());
            modelBuilder.Entity<Division>().ToTable("Divisions", t => t.ExcludeFromMigrations());
            modelBuilder.Entity<Employee>().ToTable("Employees", t => t.ExcludeFromMigrations());
            modelBuilder.Entity<EmployeesExtend>().ToTable("EmployeesExtend", t => t.ExcludeFromMigrations());
            modelBuilder.Entity<HRStatus>().ToTable("HRStatus", t => t.ExcludeFromMigrations());
            modelBuilder.Entity<Level>().ToTable("Levels", t => t.ExcludeFromMigrations());
            modelBuilder.Entity<Position>().ToTable("Positions", t => t.ExcludeFromMigrations());
            modelBuilder.Entity<Section>().ToTable("Sections", t => t.ExcludeFromMigrations());
            modelBuilder.Entity<SystemMenu>().ToTable("SystemMenu", t => t.ExcludeFromMigrations());
            modelBuilder.Entity<SharedKernel.Global.Entities.SecurityUser>().ToTable("SecurityUser", t => t.ExcludeFromMigrations());
            modelBuilder.Entity<DAL.PMS.Entities.UserType>().ToTable("UserType", t => t.ExcludeFromMigrations());
            modelBuilder.Entity<DAL.PMS.Entities.Budget>().ToTable("Budget", t => t.ExcludeFromMigrations());
            modelBuilder.Entity<DAL.PMS.Entities.PenaltiesList>().ToTable("PenaltiesList", t => t.ExcludeFromMigrations());
            modelBuilder.Entity<Location>().ToTable("Location", t => t.ExcludeFromMigrations());
            modelBuilder.Entity<Project>().ToTable("Projects", t => t.ExcludeFromMigrations());
            modelBuilder.Entity<GeneralType>().ToTable("GeneralTypes", t => t.ExcludeFromMigrations());
            modelBuilder.Entity<Course>().ToTable("Courses", t => t.ExcludeFromMigrations());
            modelBuilder.Entity<Org4>().ToTable("Org4", t => t.ExcludeFromMigrations());
            modelBuilder.Entity<Org5>().ToTable("Org5", t => t.ExcludeFromMigrations());
            modelBuilder.Entity<Org6>().ToTable("Org6", t => t.ExcludeFromMigrations());
            modelBuilder.Entity<Org7>().ToTable("Org7", t => t.ExcludeFromMigrations());
            modelBuilder.Entity<Org8>().ToTable("Org8", t => t.ExcludeFromMigrations());
            modelBuilder.Entity<Org9>().ToTable("Org9", t => t.ExcludeFromMigrations());
            modelBuilder.Entity<ClosedAnswer>().ToTable("ClosedAnswer", t => t.ExcludeFromMigrations());
            modelBuilder.Entity<DateRangeAnswer>().ToTable("DateRangeAnswer", t => t.ExcludeFromMigrations());
            modelBuilder.Entity<MultiChoiceAnswer>().ToTable("MultiChoiceAnswer", t => t.ExcludeFromMigrations());
            modelBuilder.Entity<NumRangeAnswer>().ToTable("NumRangeAnswer", t => t.ExcludeFromMigrations());
            modelBuilder.Entity<QuestionTemplate>().ToTable("QuestionTemplate", t => t.ExcludeFromMigrations());
            modelBuilder.Entity<QuestionType>().ToTable("QuestionType", t => t.ExcludeFromMigrations());
            modelBuilder.Entity<RankingAnswer>().ToTable("RankingAnswer", t => t.ExcludeFromMigrations());
            modelBuilder.Entity<RatingAnswer>().ToTable("RatingAnswer", t => t.ExcludeFromMigrations());

            // Explicit configurations for the excluded entities, several of them from the shared
            // kernel assembly. The assembly scan in OnModelCreating would not find classes defined
            // in other assemblies. In EF Core, a later configuration of the same property
            // overrides an earlier one, so the order of these calls and the later scan matters if
            // two of them touch the same setting.
            modelBuilder.ApplyConfiguration(new SharedKernel.DAL.DbConfiguration.AppModuleConfig());
            modelBuilder.ApplyConfiguration(new SharedKernel.DAL.DbConfiguration.ConfigParameterConfig());
            modelBuilder.ApplyConfiguration(new SharedKernel.DAL.DbConfiguration.DepartmentConfig());
            modelBuilder.ApplyConfiguration(new SharedKernel.DAL.DbConfiguration.DivisionConfig());
            modelBuilder.ApplyConfiguration(new SharedKernel.DAL.DbConfiguration.EmployeeConfig());
            modelBuilder.ApplyConfiguration(new SharedKernel.DAL.DbConfiguration.EmployeesExtendConfig());
            modelBuilder.ApplyConfiguration(new SharedKernel.DAL.DbConfiguration.HRStatusConfig());
            modelBuilder.ApplyConfiguration(new SharedKernel.DAL.DbConfiguration.LevelConfig());
            modelBuilder.ApplyConfiguration(new SharedKernel.DAL.DbConfiguration.PositionConfig());
            modelBuilder.ApplyConfiguration(new SharedKernel.DAL.DbConfiguration.SectionConfig());
            modelBuilder.ApplyConfiguration(new DAL.PMS.DbConfiguration.SystemMenuConfig());
            modelBuilder.ApplyConfiguration(new BudgetConfig());
            modelBuilder.ApplyConfiguration(new PenaltiesListConfig());
            modelBuilder.ApplyConfiguration(new SharedKernel.DAL.DbConfiguration.LocationConfig());
            modelBuilder.ApplyConfiguration(new ProjectConfig());
            modelBuilder.ApplyConfiguration(new QuestionTemplateConfig());
            modelBuilder.ApplyConfiguration(new QuestionTypeConfig());
            modelBuilder.ApplyConfiguration(new MultiChoiceAnswerConfig());
            modelBuilder.ApplyConfiguration(new RatingAnswerConfig());
            modelBuilder.ApplyConfiguration(new RankingAnswerConfig());
            modelBuilder.ApplyConfiguration(new ClosedAnswerConfig());
            modelBuilder.ApplyConfiguration(new NumRangeAnswerConfig());
            modelBuilder.ApplyConfiguration(new DateRangeAnswerConfig());
        }
        /// <summary>
        /// Order matters here. The exclusions and shared configurations come first, so that
        /// configurations found by the scan can build on those mappings or override them.
        /// </summary>
        protected override void OnModelCreating(ModelBuilder modelBuilder)
        {
            SkipTablesNotMigrated(modelBuilder);

            // Applies every IEntityTypeConfiguration found in the assembly that holds PMSContext.
            // A configuration class in this assembly that was already applied above is therefore
            // applied a second time, with the same settings.
            modelBuilder.ApplyConfigurationsFromAssembly(typeof(PMSContext).Assembly);
        }
        #region Base Tables

        /// <summary>
        /// Sets for entities mapped to tables excluded from migrations. They can still be queried
        /// and saved like any other set; only schema changes are skipped.
        /// </summary>
        public DbSet<SharedKernel.Global.Entities.AppModule> AppModules { get; set; }  
        public DbSet<ConfigParameter> ConfigParameters { get; set; }  
         
        public DbSet<SharedKernel.Global.Entities.SecurityUser> SecurityUser { get; set; }
        public DbSet<DAL.PMS.Entities.UserType> UserType { get; set; }
        public DbSet<SystemMenu> SystemMenu { get; set; }


        #region org structure 
        public DbSet<Department> Departments { get; set; }
        public DbSet<Division> Divisions { get; set; }
        public DbSet<Employee> Employees { get; set; }
        public DbSet<EmployeesExtend> EmployeesExtend { get; set; }
        public DbSet<HRStatus> HRStatus { get; set; }
        public DbSet<Level> Levels { get; set; }
        public DbSet<Position> Positions { get; set; }
        public DbSet<Section> Sections { get; set; }
        #endregion

        public DbSet<DAL.PMS.Entities.Budget> Budgets { get; set; }
        public DbSet<DAL.PMS.Entities.PenaltiesList> PenaltiesList { get; set; }
        #region Notification
        /// <summary>
        /// Notification entities are not in SkipTablesNotMigrated, so migrations manage their
        /// tables.
        /// </summary>
        public DbSet<Notification> Notifications { get; set; }
        public DbSet<NotificationUser> NotificationUsers { get; set; }
        #endregion
        public DbSet<Project> Projects { get; set; }
         
        #region GeneralType
        /// <summary>
        /// Declared virtual so a subclass of the context, such as a test double, can override these
        /// sets. Org4 to Org9, GeneralTypes and Courses are all excluded from migrations.
        /// </summary>
        public virtual DbSet<Org4> Org4 { get; set; }
        public virtual DbSet<Org5> Org5 { get; set; }
        public virtual DbSet<Org6> Org6 { get; set; }
        public virtual DbSet<Org7> Org7 { get; set; }
        public virtual DbSet<Org8> Org8 { get; set; }
        public virtual DbSet<Org9> Org9 { get; set; }
        public virtual DbSet<GeneralType> GeneralTypes { get; set; }
        public virtual DbSet<Course> Courses { get; set; }
        #endregion

        #endregion
        #region Performance

        /// <summary>
        /// No entity in this region appears in SkipTablesNotMigrated, so migrations create and
        /// alter all of these tables. Table names follow the property names unless a configuration
        /// in the assembly sets another.
        /// </summary>
        public DbSet<EvaluationTypeAllowedEvaluate> EvaluationTypeAllowedEvaluate { get; set; }
        public DbSet<CalculationMethod> CalculationMethods { get; set; }
        public DbSet<AppraisalCategory> AppraisalCategories { get; set; }
        public DbSet<CategoryType> CategoryTypes { get; set; }
        public DbSet<AppraisalCategoryDepartment> AppraisalCategoryDepartments { get; set; }
        public DbSet<AppraisalCategoryType> AppraisalCategoryTypes { get; set; }
        public DbSet<AppraisalElement> AppraisalElements { get; set; }     
        public DbSet<AppraisalElementCategory> AppraisalElementCategories { get; set; }     
        public DbSet<AppraisalElementLevel> AppraisalElementLevels { get; set; }     
        public DbSet<AppraisalElementSection> AppraisalElementSections { get; set; }     
        public DbSet<AppraisalElementPosition> AppraisalElementPositions { get; set; }     
        public DbSet<AppraisalElementEmployee> AppraisalElementEmployees { get; set; }

        public DbSet<DepartmentAppraisalElement> DepartmentAppraisalElements { get; set; }
        public DbSet<DepartmentAppraisalElementDetail> DepartmentAppraisalElementDetails { get; set; }
        public DbSet<DepartmentRelationship> DepartmentRelationships { get; set; } 
        public DbSet<EvaluationType> EvaluationTypes { get; set; }   
        public DbSet<EvaluationTypeEmployee> EvaluationTypeEmployees { get; set; }
        public DbSet<EvaluationTypeCategory> EvaluationTypeCategories { get; set; }
        public DbSet<EvaluationTypeCategoryElement> EvaluationTypeCategoryElements { get; set; }
        public DbSet<EvaluationPeriod> EvaluationPeriods { get; set; }
        public DbSet<EvaluationPeriodMonth> EvaluationPeriodMonths { get; set; }
        public DbSet<DepartmentEvaluation> DepartmentEvaluations { get; set; }
        public DbSet<DepartmentEvaluationCategory> DepartmentEvaluationCategories { get; set; }

        public DbSet<EmployeeEvaluation> EmployeeEvaluations { get; set; }
        public DbSet<EmployeeEvaluationCategory> EmployeeEvaluationCategories { get; set; }
        public DbSet<EmployeeEvaluationItem> EmployeeEvaluationItems { get; set; }

        public DbSet<EvaluationTypeSetup> EvaluationTypeSetup { get; set; }       
        public DbSet<AppraisalElementGroup> AppraisalElementGroup { get; set; }        
        public DbSet<SupervisorPrivilegeSection> SupervisorPrivilegeSections { get; set; }
        public DbSet<SupervisorPrivilegeEmployee> SupervisorPrivilegeEmployees { get; set; }
        public DbSet<SectionRelationship> SectionRelationships { get; set; }
        public DbSet<EvaluationRepeatDates> EvaluationRepeatDates { get; set; }
        public DbSet<AttendancePointSetup> AttendancePointSetups { get; set; }
        public DbSet<AttendancePointVacation> AttendancePointVacations { get; set; }
        public DbSet<AttendancePointPenalty> AttendancePointPenalties { get; set; }
        public DbSet<AttendancePointTimePermission> AttendancePointTimePermissions { get; set; }
        public DbSet<AttendancePointMissingFingerprint> AttendancePointMissingFingerprints { get; set; }
        public DbSet<AttendancePointShortAndLate> AttendancePointShortAndLate { get; set; }
        public DbSet<TimeAttendanceEvaluation> TimeAttendanceEvaluation { get; set; }

        #region Curve
        /// <summary>
        /// Curve-related sets. Like the rest of this region, their tables are managed by
        /// migrations.
        /// </summary>
        public DbSet<Appraisallevel> Appraisallevels { get; set; }
        public DbSet<Curve> Curves { get; set; }
        public DbSet<Curvedlevel> Curvedlevels { get; set; }
        public DbSet<EmployeeEvaluationCurve> EmployeeEvaluationCurve { get; set; }
        public DbSet<EmployeeEvaluationCurveDetails> EmployeeEvaluationCurveDetails { get; set; }
        public DbSet<CalcAnnualWorkIncentive> CalcAnnualWorkIncentives { get; set; }
        public DbSet<CalculatingAnnualIncrease> CalculatingAnnualIncreases { get; set; }
        #endregion
        /// <summary>
        /// The misspelled property name EvaluationTypeElementCategorys becomes the default table
        /// name unless a configuration sets one.
        /// </summary>
        public DbSet<EvaluationTypeElementCategory> EvaluationTypeElementCategorys { get; set; }
        public DbSet<EvaluationTypeElementCategoryDetail> EvaluationTypeElementCategoryDetails { get; set; }
        public DbSet<EvaluationTypeEmployeeElement> EvaluationTypeEmployeeElements { get; set; }
        public DbSet<EvaluationTypeEmployeeElementDetail> EvaluationTypeEmployeeElementDetails { get; set; }
        public DbSet<EvaluationTypeEmployeeElementFinalDetail> EvaluationTypeEmployeeElementFinalDetails { get; set; }
        public DbSet<PromotionStatus> PromotionStatus { get; set; }
        public DbSet<EvaluationItemPromotionStatus> EvaluationItemPromotionStatus { get; set; }
      
        #endregion
        #region Performance System
        /// <summary>
        /// Performance-system entities. None of them is excluded from migrations.
        /// </summary>
        public DbSet<TargetValueType> TargetValueTypes { get; set; }   
        public DbSet<HowToMeasure> HowToMeasures { get; set; }   
        public DbSet<MeasureType> MeasureTypes { get; set; }   
        public DbSet<MeasureCategory> MeasureCategories { get; set; }   
        public DbSet<MeasureSetting> MeasureSettings { get; set; }   
        public DbSet<MeasureSettingDivision> MeasureSettingDivisions { get; set; }   
        public DbSet<MeasureSettingDepartment> MeasureSettingDepartments { get; set; }   
        public DbSet<MeasureSettingSection> MeasureSettingSections { get; set; }   
        public DbSet<MeasureSettingPosition> MeasureSettingPositions { get; set; }   
        public DbSet<MeasureSettingLevel> MeasureSettingLevels { get; set; }   
        public DbSet<MeasureSettingEmployee> MeasureSettingEmployees { get; set; }   
        public DbSet<MeasureSettingAssignation> MeasureSettingAssignations { get; set; } 
        public DbSet<MeasureSettingAssignationHistory> MeasureSettingAssignationHistory { get; set; }   
        public DbSet<MeasureTool> MeasureTools { get; set; }   
        public DbSet<MeasureToolType> MeasureToolTypes { get; set; }   
        public DbSet<CompanyGoal> CompanyGoals { get; set; }   
        public DbSet<GoalType> GoalTypes { get; set; }   
        public DbSet<Objective> Objectives { get; set; }      
        public DbSet<KPIElement> KPIElements { get; set; } 
        public DbSet<KPIElementUserType> KPIElementUserTypes { get; set; }
        public DbSet<CompetencyType> CompetencyTypes { get; set; }
        public DbSet<CompetencyRule> CompetencyRules { get; set; }
        public DbSet<Competency> Competencies { get; set; }
        public DbSet<CompetencyElement> CompetencyElements { get; set; }
        public DbSet<CompetencyElementCompetency> CompetencyElementCompetencies { get; set; }
        public DbSet<Evaluation> Evaluations { get; set; }
        public DbSet<SubEvaluation> SubEvaluations { get; set; }
        public DbSet<CompetencyElementSection> CompetencyElementSections { get; set; }
        public DbSet<CompetencyElementPosition> CompetencyElementPositions { get; set; }
        public DbSet<CompetencyElementLevel> CompetencyElementLevels { get; set; }
        public DbSet<EvaluationTrackDetail> EvaluationTrackDetails { get; set; }
        public DbSet<EvaluationTrack> EvaluationTracks { get; set; }
        public DbSet<KPICalculationMethod> KPICalculationMethods { get; set; }
        public DbSet<AppraisalSetting> AppraisalSettings { get; set; }
        public DbSet<AppraisalSettingDetail> AppraisalSettingDetails { get; set; }
        public DbSet<AppraisalSettingEmployee> AppraisalSettingEmployees { get; set; }
        public DbSet<AppraisalSettingPeriod> AppraisalSettingPeriods { get; set; }
        public DbSet<AppraisalSettingPeriodDetail> AppraisalSettingPeriodDetails { get; set; }
        public DbSet<AppraisalGoalSetting> AppraisalGoalSettings { get; set; }
        public DbSet<AppraisalGoalSettingDetail> AppraisalGoalSettingDetails { get; set; }
        public DbSet<AppraisalGoalSettingResponsible> AppraisalGoalSettingResponsibles { get; set; }
        public DbSet<AppraisalGoalObjective> AppraisalGoalObjectives { get; set; }
        public DbSet<AppraisalGoalObjectiveDetail> AppraisalGoalObjectiveDetails { get; set; }
        public DbSet<AppraisalGoalObjectiveKPI> AppraisalGoalObjectiveKPIs { get; set; }
        public DbSet<AppraisalGoalObjectiveDetailHistory> AppraisalGoalObjectiveDetailHistories { get; set; }
        public DbSet<AppraisalEmployeeperiod> AppraisalEmployeeperiods { get; set; }
        public DbSet<AppraisalEmployeeSubEvaluation> AppraisalEmployeeSubEvaluations { get; set; }
        public DbSet<AppraisalEmployeeKPI> AppraisalEmployeeKPIs { get; set; }
        public DbSet<ObjectiveDepartment> ObjectiveDepartments { get; set; }
        public DbSet<KPIElementDepartment> KPIElementDepartments { get; set; }
        public DbSet<AppEvaluationType> AppEvaluationTypes { get; set; }
        /// <summary>
        /// The property name and the entity name differ here. By convention the table is named
        /// AppraisalCompetencySettings, after the property, unless a configuration in the assembly
        /// maps it elsewhere.
        /// </summary>
        public DbSet<CompetencySetting> AppraisalCompetencySettings { get; set; }
        public DbSet<CompetencyTypeSetting> AppraisalCompetencyTypeSettings { get; set; }
        public DbSet<CompetencyTypeSettingDetail> AppraisalCompetencyTypeSettingDetails { get; set; }
        public DbSet<CompetencySettingAttendance> AppraisalCompetencyAttendanceSettings { get; set; }
        public DbSet<CompetencyManagerEvaluation> CompetencyManagerEvaluations { get; set; }
        public DbSet<CompetencyManagerHierarchy> CompetencyManagerHierarchies { get; set; }
        public DbSet<CompetencyManagerUser> CompetencyManagerUsers { get; set; }
        public DbSet<CompetencyManagerUserEmployee> CompetencyManagerUserEmployees { get; set; }
        public DbSet<CompetencyEvaluationCourse> CompetencyEvaluationCourses { get; set; }
        public DbSet<CompetencyCompetencyType> CompetencyCompetencyTypeS { get; set; }
        public DbSet<CompetencyApproval> CompetencyApprovals { get; set; }
        public DbSet<CompetencyApprovalSignature> CompetencyApprovalSignatures { get; set; }
        public DbSet<AppraisalSettingDetailQuestion> AppraisalSettingDetailQuestions { get; set; }
        public DbSet<CloseEvaluation> CloseEvaluations { get; set; }
        #endregion
        #region Surveys
        /// <summary>
        /// QuestionType, QuestionTemplate and the six answer types are excluded from migrations and
        /// configured explicitly in SkipTablesNotMigrated.
        /// </summary>
        public DbSet<QuestionType> QuestionType { get; set; }
        public DbSet<QuestionTemplate> Rec_QuestionTemplates { get; set; }

        public DbSet<MultiChoiceAnswer> MultiChoiceAnswers { get; set; }
        public DbSet<RatingAnswer> RatingAnswers { get; set; }
        public DbSet<RankingAnswer> RankingAnswers { get; set; }
        public DbSet<ClosedAnswer> ClosedAnswers { get; set; }
        public DbSet<NumRangeAnswer> NumRangeAnswers { get; set; }
        public DbSet<DateRangeAnswer> DateRangeAnswers { get; set; }

        /// <summary>
        /// Unlike the other survey sets, this one is not excluded, so migrations manage its table.
        /// </summary>
        public DbSet<EmployeeEvaluationSurveyAnswer> EmployeeEvaluationSurveyAnswers { get; set; }
        #endregion

        /// <summary>
        /// An iterator method. Nothing runs until the caller starts enumerating, and the reader and
        /// command are disposed when enumeration finishes or the enumerator is disposed. Each row
        /// comes back as an ExpandoObject keyed by column name. For example, "SELECT Id, Name FROM
        /// X" returning two rows yields two objects, readable as row.Id and row.Name.
        /// </summary>
        public IEnumerable<dynamic> GetDynamicResult(string commandText, params SqlParameter[] parameters)
        {

            // Reuses the context's own DbConnection rather than opening a new one, so the query
            // goes to the same database as the entity sets.
            var result = Database.GetDbConnection();

            // Opens the connection only if it is not already open, which avoids an exception from
            // Open on an open connection. The method does not close it afterwards.
            if (result.State != ConnectionState.Open)
            {
                result.Open();
            }


            using (var command = result.CreateCommand())
            {
                // commandText is run as given, with the default command type of text. Values
                // should come in through parameters rather than being put into the string.
                command.CommandText = commandText;
                command.Connection = result;
                // The null-conditional check lets callers pass null or no parameters. A null array
                // makes the comparison false, and the loop is skipped.
                if (parameters?.Length > 0)
                {
                    foreach (var param in parameters)
                    {
                        command.Parameters.Add(param);
                    }
                }

                using (var dataReader = command.ExecuteReader())
                {
                    var names = new List<string>();
                    // With an empty result, no column names are read and the sequence yields
                    // nothing, so callers cannot tell an empty result from a query that returned
                    // no columns.
                    if (dataReader.HasRows)
                    {
                        // VisibleFieldCount leaves out hidden columns that some providers add,
                        // such as key columns for browse mode, so only the query's own columns
                        // become keys.
                        for (var i = 0; i < dataReader.VisibleFieldCount; i++)
                        {
                            names.Add(dataReader.GetName(i));
                        }
                        while (dataReader.Read())
                        {
                            // ExpandoObject is used through its IDictionary interface so that
                            // column names known only at run time can become dynamic members.
                            IDictionary<string, object> row = new System.Dynamic.ExpandoObject();

                            foreach (var name in names)
                            {
                                // A database NULL arrives as DBNull.Value, not null. If two
                                // columns share a name, the indexer returns the first one, and Add
                                // throws on the duplicate key, which ends the enumeration.
                                row.Add(name, dataReader[name]);
                            }

                            // Each row is handed out as soon as it is read, so the reader stays
                            // open between yields. The caller must finish or dispose the
                            // enumeration before running another command on this connection.
                            yield return row;
                        }
                    }

                }
            }

        }
        /// <summary>
        /// Runs a query that takes no parameters and returns the first column of the first row. The
        /// result is null when there are no rows, and DBNull.Value when that cell is NULL.
        /// </summary>
        public object GetSqlQueryScalar(string query)
        {
            var conn = Database.GetDbConnection();
            // The command is created before the connection is opened. This works because a command
            // only needs an open connection when it executes.
            var cmd = conn.CreateCommand();
            cmd.CommandText = query;
            // Database.OpenConnection opens through EF, which records that it was opened
            // explicitly, so EF leaves it open after its own operations. This method does not
            // close it or dispose the command.
            Database.OpenConnection();

            var result = cmd.ExecuteScalar();
            return result;
        }
        /// <summary>
        /// One shared instance is created during PMSContext's static initialisation, at the latest
        /// when the field is first read. AppConfiguration is therefore read only once, and every
        /// caller shares the same options.
        /// </summary>
        public static OptionsBuild ops = new OptionsBuild();
        /// <summary>
        /// Builds DbContextOptions&lt;PMSContext&gt; from AppConfiguration so that a context can be
        /// created without dependency injection, as in new PMSContext(PMSContext.ops.DbOptions).
        /// </summary>
        public class OptionsBuild
        {
            public OptionsBuild()
            {
                Setting=new AppConfiguration();
                OpsBuilder = new DbContextOptionsBuilder<PMSContext>();
                // The connection string set here is the one from AppConfiguration. OnConfiguring
                // then runs for the context built from these options.
                OpsBuilder.UseDatabase(Setting.SqlConnectionString);
                // Options is read once, here. Later changes made through OpsBuilder do not reach
                // this DbOptions object unless it is read again.
                DbOptions = OpsBuilder.Options;
            }
            public DbContextOptionsBuilder<PMSContext> OpsBuilder { get; set; }
            public DbContextOptions<PMSContext> DbOptions { get; set; }
            /// <summary>
            /// Private, so outside code gets only the builder and the built options, never the
            /// configuration they came from.
            /// </summary>
            private AppConfiguration Setting { get; set; }
        }
    }
}
