/*
 * An Entity Framework Core context for the training data. The nested OptionsBuild turns
 * AppConfiguration's SqlConnectionString into a static options object. OnConfiguring adds
 * lazy-loading proxies and calls UseDatabase with ConnectionManager.BranchConnectionString, so
 * ConnectionManager must be set up before a context is used. OnModelCreating first maps the shared
 * HR, menu, security and notification tables, marked ExcludeFromMigrations with their
 * configuration classes, then applies the configurations found in this assembly. Two helpers run
 * raw SQL over the context's own connection: one streams rows as dynamic objects, and the other
 * returns a single scalar.
 */
using DAL.Training.DbConfiguration;
using DAL.Training.Entities;
using Microsoft.EntityFrameworkCore;
using Microsoft.Data.SqlClient;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Dynamic;
using SharedKernel.DAL.DbConfiguration;
using SharedKernel.Global.Entities;
using System.Reflection;
using SqlServerStandIn;

namespace DAL.Training.ApplicationContext
{
    public class TrainingContext : DbContext
    {
        /// <summary>
        /// Builds DbContextOptions once from AppConfiguration. The static ops field creates an
        /// instance during type initialization, so AppConfiguration is constructed the first time
        /// TrainingContext's statics or constructor are reached.
        /// </summary>
        public class OptionsBuild
        {
            public OptionsBuild()
            {

                Setting = new AppConfiguration();

                OpsBuilder = new DbContextOptionsBuilder<TrainingContext>();
                OpsBuilder.UseDatabase(Setting.SqlConnectionString);
                DbOptions = OpsBuilder.Options;
            }

            public DbContextOptionsBuilder<TrainingContext> OpsBuilder { get; set; }

            public DbContextOptions<TrainingContext> DbOptions { get; set; }
            private AppConfiguration Setting { get; set; }


        }//end class

        /// <summary>
        /// Options shared by callers that construct the context. A context built with ops.DbOptions
        /// still passes through OnConfiguring, which EF Core calls for every instance.
        /// </summary>
        public static OptionsBuild ops = new OptionsBuild();

        public TrainingContext(DbContextOptions<TrainingContext> options) : base(options)
        {
        }

        protected override void OnConfiguring(DbContextOptionsBuilder optionsBuilder)
        {
            base.OnConfiguring(optionsBuilder);
            // Navigations on the entities are loaded on first access through proxies, for every
            // instance of this context.
            optionsBuilder.UseLazyLoadingProxies(true);

            //Use from local
            optionsBuilder.UseDatabase(ConnectionManager.BranchConnectionString);
        }
        protected override void OnModelCreating(ModelBuilder modelBuilder)
        {

           
            // The shared tables are mapped and excluded before the assembly scan. Migrations
            // generated from this model then leave those tables out, while queries can still use
            // them.
            SkipTablesNotMigrated(modelBuilder);
            modelBuilder.ApplyConfigurationsFromAssembly(typeof(TrainingContext).Assembly);
        }

   




        /// <summary>
        /// AppModules through Languages, plus Notifications, NotificationUsers and PositionCourses,
        /// map to tables excluded in SkipTablesNotMigrated. The course, plan and trainer sets are
        /// not listed there.
        /// </summary>
        public DbSet<AppModule> AppModules { get; set; }       
        public DbSet<ConfigParameter> ConfigParameters { get; set; }
        public DbSet<SecurityUser> SecurityUser { get; set; }
        public DbSet<SystemMenu> SystemMenu { get; set; }
        public DbSet<Department> Departments { get; set; }
        public DbSet<Division> Divisions { get; set; }
        public DbSet<Location> Locations { get; set; }
        public DbSet<Employee> Employees { get; set; }
        public DbSet<EmployeesExtend> EmployeesExtend { get; set; }
        public DbSet<HRStatus> HRStatus { get; set; }
        public DbSet<Level> Levels { get; set; }
        public DbSet<Position> Positions { get; set; }
        public DbSet<Section> Sections { get; set; }
        public DbSet<Language> Languages { get; set; }

        public DbSet<Notification> Notifications { get; set; }
        public DbSet<NotificationUser> NotificationUsers { get; set; }
        public DbSet<PositionCourse> PositionCourses { get; set; }
        public DbSet<CourseCategory> CourseCategories { get; set; }
        public DbSet<Course> Courses { get; set; }
        public DbSet<CourseOutLine> CourseOutLines { get; set; }
        public DbSet<CourseMedia> CourseMedias { get; set; }
        public DbSet<CoursePlan> CoursePlans { get; set; }
        public DbSet<CoursePlanOutLine> CoursePlanOutLines { get; set; }
        public DbSet<CoursePlanMedia> CoursePlanMedias { get; set; }
        public DbSet<CoursePlanSection> CoursePlanSections { get; set; }
        public DbSet<CoursePlanPosition> CoursePlanPositions { get; set; }
        public DbSet<CoursePlanLevel> CoursePlanLevels { get; set; }
        public DbSet<CoursePlanEmployee> CoursePlanEmployees { get; set; }
        public DbSet<CoursePlanSession> CoursePlanSessions { get; set; }
        public DbSet<CoursePlanRegistration> CoursePlanRegistrations { get; set; }
        public DbSet<CoursePlanSessionAttendance> CoursePlanSessionAttendances { get; set; }
        public DbSet<CoursePlanEmployeeDegree> CoursePlanEmployeeDegrees { get; set; }
        public DbSet<Trainer> Trainers { get; set; }

        #region public  method
        /// <summary>
        /// Opens the connection if needed and leaves it open. The body is an iterator, so nothing
        /// runs until the result is enumerated. The command and reader are disposed when
        /// enumeration finishes or the enumerator is disposed. Each row becomes an ExpandoObject
        /// keyed by column name; for example, columns Id and Name give rows readable as row.Id and
        /// row.Name. An empty result set yields nothing.
        /// </summary>
        public IEnumerable<dynamic> GetDynamicResult(string commandText, params SqlParameter[] parameters)
        {
            var db = (DbContext)this;

            var conn = db.Database.GetDbConnection();

            if (conn.State != ConnectionState.Open)
            {
                conn.Open();
            }

            using (var cmd = conn.CreateCommand())
            {
                cmd.CommandText = commandText;
                cmd.Connection = conn;

                // With null or empty parameters, the command text runs without any.
                if (parameters != null && parameters.Length > 0)
                {
                    foreach (var param in parameters)
                    {
                        cmd.Parameters.Add(param);
                    }

                }
                using (var reader = cmd.ExecuteReader())
                {
                    List<string> cols = new List<string>();

                    if (reader.HasRows)
                    {

                        // Column names are read once and reused for every row. Duplicate column
                        // names make the ExpandoObject Add throw on the first row.
                        for (int i = 0; i < reader.VisibleFieldCount; i++)
                        {
                            cols.Add(reader.GetName(i));
                        }


                        while (reader.Read())
                        {
                            IDictionary<string, object> eo = new ExpandoObject();

                            foreach (var col in cols)
                            {
                                eo.Add(col, reader[col]);
                            }

                            yield return eo;
                        }
                    }

                }
            }
        }

        /// <summary>
        /// Opens the connection through the Database facade and returns the first column of the
        /// first row. The result is null when there are no rows and DBNull.Value when that cell is
        /// SQL NULL. The connection stays open afterwards.
        /// </summary>
        public object GetSqlQueryScalar(string query)
        {
            var db = (DbContext)this;
            DbCommand dbcmd = db.Database.GetDbConnection().CreateCommand();
            dbcmd.CommandText = query;
            db.Database.OpenConnection();
            return dbcmd.ExecuteScalar();
        }

        #endregion public  method
        
        #region private method

        /// <summary>
        /// Maps each shared table by name and marks it excluded from migrations, then applies the
        /// matching configuration class. Some table names differ from the DbSet names: the
        /// Locations set maps to the Location table, and Notifications maps to Notification.
        /// </summary>
        public static void SkipTablesNotMigrated(ModelBuilder modelBuilder)
        {
            modelBuilder.Entity<AppModule>().ToTable("AppModule", t => t.ExcludeFromMigrations());
            modelBuilder.Entity<ConfigParameter>().ToTable("ConfigParameter", t => t.ExcludeFromMigrations());
            modelBuilder.Entity<Department>().ToTable("Departments", t => t.ExcludeFromMigrations());
            modelBuilder.Entity<Division>().ToTable("Divisions", t => t.ExcludeFromMigrations());
            modelBuilder.Entity<Employee>().ToTable("Employees", t => t.ExcludeFromMigrations());
            modelBuilder.Entity<EmployeesExtend>().ToTable("EmployeesExtend", t => t.ExcludeFromMigrations());
            modelBuilder.Entity<HRStatus>().ToTable("HRStatus", t => t.ExcludeFromMigrations());
            modelBuilder.Entity<Level>().ToTable("Levels", t => t.ExcludeFromMigrations());
            modelBuilder.Entity<Position>().ToTable("Positions", t => t.ExcludeFromMigrations());
            modelBuilder.Entity<Section>().ToTable("Sections", t => t.ExcludeFromMigrations());
            modelBuilder.Entity<Language>().ToTable("Languages", t => t.ExcludeFromMigrations());

            modelBuilder.Entity<SystemMenu>().ToTable("SystemMenu", t => t.ExcludeFromMigrations());

            modelBuilder.Entity<SecurityUser>().ToTable("SecurityUser", t => t.ExcludeFromMigrations());

            modelBuilder.Entity<SystemMenu>().ToTable("SystemMenu", t => t.ExcludeFromMigrations());

            modelBuilder.Entity<Notification>().ToTable("Notification", t => t.ExcludeFromMigrations());
            modelBuilder.Entity<NotificationUser>().ToTable("NotificationUser", t => t.ExcludeFromMigrations());

            modelBuilder.Entity<Location>().ToTable("Location", t => t.ExcludeFromMigrations());
            modelBuilder.Entity<PositionCourse>().ToTable("PositionCourse", t => t.ExcludeFromMigrations());

            //Configuration  tables
            modelBuilder.ApplyConfiguration(new AppModuleConfig());
            modelBuilder.ApplyConfiguration(new ConfigParameterConfig());
            modelBuilder.ApplyConfiguration(new DepartmentConfig());
            modelBuilder.ApplyConfiguration(new DivisionConfig());
            modelBuilder.ApplyConfiguration(new EmployeeConfig());
            modelBuilder.ApplyConfiguration(new EmployeesExtendConfig());
            modelBuilder.ApplyConfiguration(new HRStatusConfig());
            modelBuilder.ApplyConfiguration(new LevelConfig());
            modelBuilder.ApplyConfiguration(new LanguageConfig());
            modelBuilder.ApplyConfiguration(new PositionConfig());
            modelBuilder.ApplyConfiguration(new SectionConfig());
            modelBuilder.ApplyConfiguration(new SecurityUserConfig());
            modelBuilder.ApplyConfiguration(new SystemMenuConfig());
            modelBuilder.ApplyConfiguration(new NotificationConfig());
            modelBuilder.ApplyConfiguration(new NotificationUserConfig());
            modelBuilder.ApplyConfiguration(new LocationConfig());
            modelBuilder.ApplyConfiguration(new PositionCourseConfig());
        }
        #endregion private method
    }
}
