/*
 * Defines the Entity Framework Core context for the additional HR data. It holds survey and
 * orientation sets, plus shared HR, notification, email template and answer tables that are mapped
 * but left out of migrations. When the model is built, OnModelCreating first runs
 * SkipTablesNotMigrated to map those shared tables and apply their configurations, then applies
 * every configuration class found in this assembly. Each instance connects through OnConfiguring
 * with the branch connection string, while the nested OptionsBuild holds one prebuilt options
 * object taken from the application configuration. GetSqlQueryScalar runs raw SQL on the context's
 * own connection.
 */
using System.Collections.Generic;
using System.Reflection;
using SharedKernel.Global.Entities;
using Microsoft.EntityFrameworkCore;
using SharedKernel.DAL.DbConfiguration;
using Microsoft.Data.SqlClient;
using Dapper;
using SharedKernel.DAL;
using SqlServerStandIn;
using DAL.AdditionalHR.Entities.Survey;


namespace DAL.AdditionalHR.ApplicationContext
{
    public class AdditionalHRContext : DbContext
    {
        /// <summary>
        /// Options come from the caller, such as a dependency injection container or ops.DbOptions
        /// below; OnConfiguring still runs afterwards on every instance.
        /// </summary>
        public AdditionalHRContext(DbContextOptions<AdditionalHRContext> options) : base(options)
        {
        }

        //Context options for branches
        protected override void OnConfiguring(DbContextOptionsBuilder optionsBuilder)
        {
            base.OnConfiguring(optionsBuilder);
            // Runs after the constructor's options are applied, so every instance, however it was
            // created, gets the branch connection string and the compatibility level 110 passed
            // here through UseDatabase.
            optionsBuilder.UseDatabase(ConnectionManager.BranchConnectionString, o => { o.UseCompatibilityLevel(110); });
        }

        /// <summary>
        /// Static and public so the mapping can be applied to any ModelBuilder without an instance.
        /// Each entity here gets its table name together with ExcludeFromMigrations, so queries and
        /// DbSets can use these existing tables while generated migrations never create, alter or
        /// drop them.
        /// </summary>
        public static void SkipTablesNotMigrated(ModelBuilder modelBuilder)
        {
            #region Shared Kernel (Ignore tables)
            modelBuilder.Entity<AppModule>().ToTable("AppModule", t => t.ExcludeFromMigrations(true));
            modelBuilder.Entity<ConfigParameter>().ToTable("ConfigParameter", t => t.ExcludeFromMigrations(true));
            modelBuilder.Entity<Department>().ToTable("Departments", t => t.ExcludeFromMigrations(true));
            modelBuilder.Entity<Division>().ToTable("Divisions", t => t.ExcludeFromMigrations(true)); ;
            modelBuilder.Entity<Employee>().ToTable("Employees", t => t.ExcludeFromMigrations(true));
            modelBuilder.Entity<EmployeesExtend>().ToTable("EmployeesExtend", t => t.ExcludeFromMigrations(true));
            modelBuilder.Entity<HRStatus>().ToTable("HRStatus", t => t.ExcludeFromMigrations(true));
            modelBuilder.Entity<Level>().ToTable("Levels", t => t.ExcludeFromMigrations(true));
            modelBuilder.Entity<Position>().ToTable("Positions", t => t.ExcludeFromMigrations(true));
            modelBuilder.Entity<Section>().ToTable("Sections", t => t.ExcludeFromMigrations(true));
            modelBuilder.Entity<SystemMenu>().ToTable("SystemMenu", t => t.ExcludeFromMigrations(true));
            modelBuilder.Entity<SecurityUser>().ToTable("SecurityUser", t => t.ExcludeFromMigrations(true));
            modelBuilder.Entity<Location>().ToTable("Location", t => t.ExcludeFromMigrations(true));
            modelBuilder.Entity<Entities.QuestionTemplate>().ToTable("Rec_QuestionTemplate", t => t.ExcludeFromMigrations(true));
            #endregion

            #region Premier Queue tables
            modelBuilder.Entity<Entities.EmployeeRuleFilter>().ToTable("EmployeeRuleFilter", t => t.ExcludeFromMigrations(true));
            // Audit stays a property of the class but gets no column, so EF neither reads nor
            // writes it for this table.
            modelBuilder.Entity<Entities.EmployeeRuleFilter>().Ignore(e => e.Audit);

            modelBuilder.Entity<Entities.Survey.QuestionTemplateSurveyType>().ToTable("QuestionTemplateSurveyType", t => t.ExcludeFromMigrations(true));
            modelBuilder.Entity<Entities.Notification>().ToTable("Notification", t => t.ExcludeFromMigrations(true));
            modelBuilder.Entity<Entities.NotificationUser>().ToTable("NotificationUser", t => t.ExcludeFromMigrations(true));
            modelBuilder.Entity<Entities.EmailTemplate>().ToTable("EmailTemplate", t => t.ExcludeFromMigrations(true));
            modelBuilder.Entity<Entities.EmailTemplateType>().ToTable("EmailTemplateType", t => t.ExcludeFromMigrations(true));
            modelBuilder.Entity<Entities.Survey.QuestionTemplateSurveyCategory>().ToTable("QuestionTemplateSurveyCategory", t => t.ExcludeFromMigrations(true));
            modelBuilder.Entity<Entities.QuestionType>().ToTable("QuestionType", t => t.ExcludeFromMigrations(true));
            modelBuilder.Entity<Entities.MultiChoiceAnswer>().ToTable("Rec_MultiChoiceAnswer", t => t.ExcludeFromMigrations(true));
            modelBuilder.Entity<Entities.RatingAnswer>().ToTable("Rec_RatingAnswer", t => t.ExcludeFromMigrations(true));
            modelBuilder.Entity<Recruitment.Entities.RankingAnswer>().ToTable("Rec_RankingAnswer", t => t.ExcludeFromMigrations(true));
            modelBuilder.Entity<Entities.ClosedAnswer>().ToTable("Rec_ClosedAnswer", t => t.ExcludeFromMigrations(true));
            modelBuilder.Entity<Entities.NumRangeAnswer>().ToTable("Rec_NumRangeAnswer", t => t.ExcludeFromMigrations(true));
            modelBuilder.Entity<Entities.DateRangeAnswer>().ToTable("Rec_DateRangeAnswer", t => t.ExcludeFromMigrations(true));
            
            #endregion

            // Load configuration from shred kernel assembly
            modelBuilder.ApplyConfiguration(new AppModuleConfig());
            modelBuilder.ApplyConfiguration(new ConfigParameterConfig());
            modelBuilder.ApplyConfiguration(new DepartmentConfig());
            modelBuilder.ApplyConfiguration(new DivisionConfig());
            modelBuilder.ApplyConfiguration(new EmployeeConfig());
            modelBuilder.ApplyConfiguration(new EmployeesExtendConfig());
            modelBuilder.ApplyConfiguration(new HRStatusConfig());
            modelBuilder.ApplyConfiguration(new LevelConfig());
            modelBuilder.ApplyConfiguration(new PositionConfig());
            modelBuilder.ApplyConfiguration(new SectionConfig());
            modelBuilder.ApplyConfiguration(new SystemMenuConfig());
            modelBuilder.ApplyConfiguration(new SecurityUserConfig());
            modelBuilder.ApplyConfiguration(new LocationConfig());
            modelBuilder.ApplyConfiguration(new DAL.AdditionalHR.DbConfiguration.QuestionTemplateConfig());
            modelBuilder.ApplyConfiguration(new DAL.AdditionalHR.DbConfiguration.Survey.QuestionTemplateSurveyTypeConfig());
            modelBuilder.ApplyConfiguration(new DAL.AdditionalHR.DbConfiguration.NotificationConfig());
            modelBuilder.ApplyConfiguration(new DAL.AdditionalHR.DbConfiguration.NotificationUserConfig());
            modelBuilder.ApplyConfiguration(new DAL.AdditionalHR.DbConfiguration.EmailTemplateConfig());
            modelBuilder.ApplyConfiguration(new DAL.AdditionalHR.DbConfiguration.Survey.QuestionTemplateSurveyCategoryConfig());
            modelBuilder.ApplyConfiguration(new DAL.AdditionalHR.DbConfiguration.Survey.QuestionTypeConfig());
            modelBuilder.ApplyConfiguration(new DAL.AdditionalHR.DbConfiguration.MultiChoiceAnswerConfig());
            modelBuilder.ApplyConfiguration(new DAL.AdditionalHR.DbConfiguration.RatingAnswerConfig());
            modelBuilder.ApplyConfiguration(new DAL.Recruitment.DbConfiguration.RankingAnswerConfig());
            // Keeps the Recruitment QuestionTemplate type out of this model, so a navigation to it
            // cannot add it; the next line ties RankingAnswer to this assembly's QuestionTemplate
            // instead.
            modelBuilder.Ignore<Recruitment.Entities.QuestionTemplate>();
            // The relationship is keyed by QuestionTemplateCode and fills the template's
            // RankingAnswers collection. With ClientSetNull, deleting a template only nulls the
            // key on answers the context is tracking; EF itself cascades nothing to rows in the
            // database.
            modelBuilder.Entity<Recruitment.Entities.RankingAnswer>().HasOne<Entities.QuestionTemplate>().WithMany(p => p.RankingAnswers).HasForeignKey(d => d.QuestionTemplateCode).OnDelete(DeleteBehavior.ClientSetNull).HasConstraintName("FK_Rec_RankingAnswers_Rec_QuestionTemplate");
            modelBuilder.ApplyConfiguration(new DAL.AdditionalHR.DbConfiguration.ClosedAnswerConfig());
            modelBuilder.ApplyConfiguration(new DAL.AdditionalHR.DbConfiguration.NumRangeAnswerConfig());
            modelBuilder.ApplyConfiguration(new DAL.AdditionalHR.DbConfiguration.DateRangeAnswerConfig());

        }

        protected override void OnModelCreating(ModelBuilder modelBuilder)
        {
            // Runs before the assembly scan, so the shared-table mappings and the RankingAnswer
            // relationship are in place first; where a configuration found by the scan sets the
            // same thing on the same entity, the later setting wins.
            SkipTablesNotMigrated(modelBuilder);

            // GetExecutingAssembly is the assembly containing this context, so every
            // IEntityTypeConfiguration class defined there, including those for the survey and
            // orientation entities, is applied.
            modelBuilder.ApplyConfigurationsFromAssembly(Assembly.GetExecutingAssembly());

        }
        #region DbSet's
        /// <summary>
        /// The survey and orientation sets below are not listed in SkipTablesNotMigrated, so unless
        /// a configuration class excludes them, migrations treat them as tables this context owns.
        /// </summary>
        public DbSet<SurveyType> SurveyTypes { get; set; }
        public DbSet<SurveyCategory> SurveyCategories { get; set; }
        public DbSet<SurveyTypeCategory> SurveyTypesCategories { get; set; }
        public DbSet<QuestionTemplateSurveyType> QuestionTemplateSurveyType { get; set; }
        public DbSet<Entities.Survey.Survey> Surveys { get; set; }
        public DbSet<Entities.Survey.SurveyQuestion> SurveyQuestions { get; set; }
        public DbSet<Entities.Survey.EmployeeSurveyQuestionAnswer> EmployeeSurveyQuestionAnswer { get; set; }
        public virtual DbSet<DAL.AdditionalHR.Entities.Orientations.EmployeeOrientation> EmployeOrientations { get; set; }
        public virtual DbSet<DAL.AdditionalHR.Entities.Orientations.Orientation> Orientations { get; set; }
        public virtual DbSet<DAL.AdditionalHR.Entities.Orientations.OrientationQuestionAnswer> OrientationQuestionAnswers { get; set; }
        public virtual DbSet<DAL.AdditionalHR.Entities.Orientations.OrientationsQuestion> OrientationsQuestions { get; set; }
        public virtual DbSet<DAL.AdditionalHR.Entities.Orientations.OrientationFile> OrientationFiles { get; set; }
        public virtual DbSet<DAL.AdditionalHR.Entities.Orientations.OrientationsFilesSubtitle> OrientationsFilesSubtitles { get; set; }
        /// <summary>
        /// SecurityUsers here and SecurityUser further down expose the same entity and the same
        /// table.
        /// </summary>
        public virtual DbSet<SecurityUser> SecurityUsers { get; set; }
        #endregion


        #region Premier Queue's Dbset


        /// <summary>
        /// Sets for the tables mapped in SkipTablesNotMigrated; they can be queried and saved
        /// through, but migrations leave their schema alone.
        /// </summary>
        public DbSet<AppModule> AppModules { get; set; }
        public DbSet<ConfigParameter> ConfigParameters { get; set; }
        public DbSet<SecurityUser> SecurityUser { get; set; }
        public DbSet<SystemMenu> SystemMenu { get; set; }
        public DbSet<Department> Departments { get; set; }
        public DbSet<Division> Divisions { get; set; }
        public DbSet<Employee> Employees { get; set; }
        public DbSet<EmployeesExtend> EmployeesExtend { get; set; }
        public DbSet<HRStatus> HRStatus { get; set; }
        public DbSet<Level> Levels { get; set; }
        public DbSet<Position> Positions { get; set; }
        public DbSet<Section> Sections { get; set; }
        public DbSet<Location> Location { get; set; }
        public DbSet<DAL.AdditionalHR.Entities.QuestionTemplate> Rec_QuestionTemplates { get; set; }
        public DbSet<DAL.AdditionalHR.Entities.EmployeeRuleFilter> EmployeeRuleFilter { get; set; }
        public DbSet<DAL.AdditionalHR.Entities.Notification> Notifications { get; set; }
        public DbSet<DAL.AdditionalHR.Entities.NotificationUser> NotificationUsers { get; set; }
        public DbSet<DAL.AdditionalHR.Entities.EmailTemplate> EmailTemplate { get; set; }
        public DbSet<DAL.AdditionalHR.Entities.Survey.QuestionTemplateSurveyCategory> QuestionTemplateSurveyCategory { get; set; }
        public DbSet<DAL.AdditionalHR.Entities.QuestionType> QuestionType { get; set; }
        public DbSet<DAL.AdditionalHR.Entities.MultiChoiceAnswer> MultiChoiceAnswers { get; set; }
        public DbSet<DAL.AdditionalHR.Entities.RatingAnswer> RatingAnswers { get; set; }
        public DbSet<DAL.Recruitment.Entities.RankingAnswer> RankingAnswers { get; set; }
        public DbSet<DAL.AdditionalHR.Entities.ClosedAnswer> ClosedAnswers { get; set; }
        public DbSet<DAL.AdditionalHR.Entities.NumRangeAnswer> NumRangeAnswers { get; set; }
        public DbSet<DAL.AdditionalHR.Entities.DateRangeAnswer> DateRangeAnswers { get; set; }


        #endregion

        #region Custom defined database objects and functions

        /// <summary>
        /// Not listed in SkipTablesNotMigrated, so unless a configuration class in this assembly
        /// excludes it, migrations treat it as a table this context owns.
        /// </summary>
        public DbSet<Entities.SecurityUserEmailNotification> SecurityUserEmailNotification { get; set; }



        /// <summary>
        /// Executes the query text exactly as given, with no parameters, and returns the first
        /// column of the first row, or null when no rows come back. Database.OpenConnection opens
        /// the connection explicitly, so EF leaves it open after this call until the context closes
        /// it or is disposed.
        /// </summary>
        public object GetSqlQueryScalar(string query)
        {
            // The variable holds a command, not a connection; creating it before OpenConnection
            // works because the command needs an open connection only when it executes.
            var conn = Database.GetDbConnection().CreateCommand();
            conn.CommandText = query; 
            Database.OpenConnection();
            return conn.ExecuteScalar();
        }



        #endregion

        /// <summary>
        /// Built once when AdditionalHRContext's static fields are initialized and shared by every
        /// caller; its DbOptions can be handed to the constructor to create a context outside
        /// dependency injection.
        /// </summary>
        public static OptionsBuild ops = new OptionsBuild();
        public class OptionsBuild
        {

            /// <summary>
            /// Reads SqlConnectionString from a new AppConfiguration and snapshots the result into
            /// DbOptions. A context built from these options still passes through OnConfiguring,
            /// which applies the branch connection string as well.
            /// </summary>
            public OptionsBuild()
            {
                Setting = new AppConfiguration();
                OpsBuilder = new DbContextOptionsBuilder<AdditionalHRContext>();
                OpsBuilder.UseDatabase(Setting.SqlConnectionString);
                DbOptions = OpsBuilder.Options;
            }

            /// <summary>
            /// Both setters are public. Options objects are immutable, so configuring OpsBuilder
            /// further after construction does not change the DbOptions already stored.
            /// </summary>
            public DbContextOptionsBuilder<AdditionalHRContext> OpsBuilder { get; set; }
            public DbContextOptions<AdditionalHRContext> DbOptions { get; set; }

            /// <summary>
            /// Private and read only while the constructor builds the options.
            /// </summary>
            private AppConfiguration Setting { get; set; }
        }
    }
}
