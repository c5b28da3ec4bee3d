/*
 * Sets up an ASP.NET Core web API that serves four business areas: AdditionalHR (surveys and
 * orientations), Training, PMS and Recruitment. Each area gets its own EF Core context, unit of
 * work, AutoMapper profiles, FluentValidation validators and scoped app services.
 * ConfigureServices registers all of these once and fills each area's static ConnectionManager and
 * AppConfiguration from configuration alone. For each request, a custom middleware first sets the
 * culture from a Culture header. Then, while holding a process-wide semaphore, it overwrites those
 * static connection settings from request headers, applies pending migrations for all four
 * contexts and runs the rest of the pipeline. Because the connection settings are static and
 * shared, only one request at a time gets through that middleware and everything after it.
 */
using AutoMapper;
using BLL.AdditionalHR;
using BLL.AdditionalHR.AppService.Orientations;
using BLL.AdditionalHR.AppService.Survey;
using BLL.AdditionalHR.IAppSerivce.Orientations;
using BLL.AdditionalHR.IAppSerivce.Survey;
using BLL.PMS;
using BLL.PMS._IAppServices;
using BLL.PMS._IAppServices.Appraisal;
using BLL.PMS._IAppServices.PerformanceSystem;
using BLL.PMS.AppServices;
using BLL.PMS.AppServices.Appraisal;
using BLL.PMS.AppServices.PerformanceSystem;
using BLL.Recruitment;
using BLL.Recruitment._IAppServices;
using BLL.Recruitment.AppServices;
using BLL.Training;
using BLL.Training._IAppServices;
using BLL.Training.AppServices;
using DAL.AdditionalHR.ApplicationContext;
using DAL.AdditionalHR.UnitOfWork;
using DAL.PMS.ApplicationContext;
using DAL.Recruitment.ApplicationContext;
using DAL.Training.ApplicationContext;
using FluentValidation;
using FluentValidation.AspNetCore;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Localization;
using Microsoft.AspNetCore.Mvc.Razor;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Primitives;
using Microsoft.OpenApi.Models;
using Models.AdditionalHR.Orientations;
using Models.AdditionalHR.Survey;
using Models.PMS;
using Models.PMS.PerformanceSystem;
using Models.Recruitment;
using Models.Training;
using Newtonsoft.Json;
using SharedKernel.Global;
using SharedKernel.Global.Middleware;
using SharedKernel.PMS;
using DALTATO.Integration;
using SqlServerStandIn;
using System;
using System.Collections.Concurrent;
using System.Globalization;
using System.Linq;
using System.Reflection;


namespace API.AdditionalHR
{
    /// <summary>
    /// The host creates this class with the app's configuration. ConfigureServices runs before
    /// Configure, and the middleware in Configure resolves the four DbContexts registered in
    /// ConfigureServices.
    /// </summary>
    public class Startup
    {
        /// <summary>
        /// Read from configuration on every access and never cached. Together with Database, it
        /// supplies the connection string for all four DbContexts registered below.
        /// </summary>
        public string ServerName
        {
            get
            {
                return Configuration.GetValue<string>("ConnectionData:ServerName");
            }
        }

        /// <summary>
        /// Also read from configuration on every access. Every context uses the same database name
        /// here, whatever the request headers say.
        /// </summary>
        public string Database
        {
            get
            {
                return Configuration.GetValue<string>("ConnectionData:Database");
            }
        }

        public string DatabaseLog
        {
            get
            {
                return Configuration.GetValue<string>("ConnectionData:DatabaseLog");
            }
        }

        /// <summary>
        /// Keeps the injected configuration. The three properties above and the static connection
        /// setup both read from it.
        /// </summary>
        public Startup(IConfiguration configuration)
        {
            Configuration = configuration;
        }

        public IConfiguration Configuration { get; }

        /// <summary>
        /// An initial count of 1 and a maximum of 1 make this an async mutex. The request
        /// middleware awaits it before overwriting the static connection settings and releases it
        /// only after the whole downstream pipeline has finished. Because it is static, every
        /// request in the process shares the one semaphore.
        /// </summary>
        private static readonly System.Threading.SemaphoreSlim ConnectionLock = new System.Threading.SemaphoreSlim(1, 1);

        // This method gets called by the runtime. Use this method to add services to the container.
        public void ConfigureServices(IServiceCollection services)
        {
            // Stored in a static before SetConnectionManagers runs and before any context is
            // registered, so it is already set when the contexts are first configured. The value
            // comes only from ConnectionData:Provider and no header changes it.
            SqlServerStandIn.DatabaseSwitch.Provider = Configuration.GetValue<string>("ConnectionData:Provider");
            // A null context makes every header lookup be skipped. The statics therefore get
            // configuration defaults: ServerName, Database and DatabaseLog from ConnectionData,
            // and 0 for ClientCode and BranchId. This gives them values before the first request
            // overwrites them in the middleware.
            SetConnectionManagers(Configuration, null);


            // View localization uses the suffix format, so for the ar-EG culture a view file
            // carrying that culture or its parent ar as a suffix before the extension is
            // preferred. Newtonsoft.Json serializes responses. With ReferenceLoopHandling.Ignore
            // it skips a property that points back to an object already being written, instead of
            // throwing on a cycle such as a parent whose child refers back to it.
            services.AddControllers(opt =>
              {
              })
              .AddViewLocalization(LanguageViewLocationExpanderFormat.Suffix)
              .AddNewtonsoftJson(options =>
                options.SerializerSettings.ReferenceLoopHandling = Newtonsoft.Json.ReferenceLoopHandling.Ignore
                );

            // Scans only the assemblies already loaded into the AppDomain when this line runs, so
            // validators in assemblies not yet loaded are not picked up by the scan. The explicit
            // registrations made by AddValidator below do not depend on load order.
            services.AddFluentValidation(fv =>
            {
                fv.RegisterValidatorsFromAssemblies(AppDomain.CurrentDomain.GetAssemblies());
            });




            // The connection string comes only from ServerName and Database in configuration,
            // never from request headers. The four contexts differ only in the assembly that holds
            // their migrations. With a transient lifetime, every resolution creates a new context
            // instance, even within one scope.
            services.AddDbContext<AdditionalHRContext>(options =>
            {
                options.UseDatabase(ConnectionStringData.GetConnectionString(null, ServerName, Database), x => x.MigrationsAssembly("Migrations.AdditionalHR"));
            }, ServiceLifetime.Transient);


            // Same connection as AdditionalHRContext. Only the migrations assembly differs:
            // Migrations.Training.
            services.AddDbContext<TrainingContext>(options =>
            {
                options.UseDatabase(ConnectionStringData.GetConnectionString(null, ServerName, Database), x => x.MigrationsAssembly("Migrations.Training"));
            }, ServiceLifetime.Transient);

            // Same connection again; PMS migrations come from Migrations.PMS.
            services.AddDbContext<PMSContext>(options =>
            {
                options.UseDatabase(ConnectionStringData.GetConnectionString(null, ServerName, Database), x => x.MigrationsAssembly("Migrations.PMS"));
            }, ServiceLifetime.Transient);

            // Same connection again; Recruitment migrations come from Migrations.Recruitment.
            services.AddDbContext<RecruitmentContext>(options =>
            {
                options.UseDatabase(ConnectionStringData.GetConnectionString(null, ServerName, Database), x => x.MigrationsAssembly("Migrations.Recruitment"));
            }, ServiceLifetime.Transient);


            // These helpers only add registrations, so their order does not affect which services
            // resolve. They must finish before ConfigureServices returns, because the container is
            // built after that.
            AddAutoMappers(services);
            AddUnitOfWorks(services);
            AddAppServices(services);
            AddValidator(services);


            // Registers a single OpenAPI document named v1. That name must match the path segment
            // in the SwaggerEndpoint URL set in Configure, or the UI finds no document.
            services.AddSwaggerGen(c =>
             {
                 c.SwaggerDoc("v1", new OpenApiInfo { Title = "API.AdditionalHR", Version = "v1" });
                 // Schema ids use the full type name. Without this, two DTO classes with the same
                 // short name in different namespaces would both map to that short id and clash.
                 // With it, each gets its own schema.
                 c.CustomSchemaIds(type => type.FullName);
             });
        }

        // This method gets called by the runtime. Use this method to configure the HTTP request pipeline.
        public void Configure(IApplicationBuilder app, IWebHostEnvironment env)
        {
            // The detailed exception page is added only in the Development environment. In any
            // other environment this method adds no exception handler.
            if (env.IsDevelopment())
            {
                app.UseDeveloperExceptionPage();

            }

            // Registered before the custom middleware. Requests for the swagger JSON and the UI
            // are answered here and never take the connection lock or trigger migrations.
            app.UseSwagger();
            app.UseSwaggerUI(c =>
            {
                // The path must match the v1 document registered by AddSwaggerGen. With
                // RoutePrefix set to swagger, the UI is served under /swagger.
                c.SwaggerEndpoint("/swagger/v1/swagger.json", "API.AdditionalHR v1");
                c.RoutePrefix = "swagger";
            });


            // Runs for every request that gets this far. It sets the culture, then, under the
            // lock, applies the header-based connection settings, migrates the four databases and
            // calls the rest of the pipeline.
            app.Use(async (context, next) =>
            {
                var culture = string.Empty;

                // Only the first value of the Culture header is used. If the header is present
                // with no values, FirstOrDefault gives null, and the blank check below treats that
                // like a missing header.
                if (context.Request.Headers.TryGetValue("Culture", out StringValues header)) culture = header.FirstOrDefault();

                // A missing or blank header leaves the current culture as it was. Any other value
                // selects en-US unless it equals ar in any letter case, which selects ar-EG. For
                // example, Culture: AR gives ar-EG and Culture: fr gives en-US.
                if (!string.IsNullOrWhiteSpace(culture))
                {
                    CultureInfo cultureInfo = new CultureInfo("en-US");

                    if (culture.ToLower() == "ar")
                    {
                        cultureInfo = new CultureInfo("ar-EG");
                    }

                    // Formatting and resource lookup both switch to the chosen culture. In .NET
                    // these values flow with the async execution context, so the controllers
                    // awaited further down see them.
                    CultureInfo.CurrentCulture = cultureInfo;
                    CultureInfo.CurrentUICulture = cultureInfo;
                }


                // Everything from here to the end of the pipeline runs while the lock is held. A
                // second request waits here until the first has completed. This way one request's
                // header values in the static ConnectionManager fields are not replaced while
                // another request is still running.
                await ConnectionLock.WaitAsync();
                try
                {
                // Overwrites the statics of all four areas with this request's dbServer, dbName,
                // ClientCode, BranchId and logDbName headers. A missing text header falls back to
                // configuration and a missing numeric header to 0. A non-numeric ClientCode or
                // BranchId makes Convert.ToInt32 throw. That exception leaves the middleware after
                // the finally block has released the lock.
                SetConnectionManagers(Configuration, context);



                // The scope comes from the root provider, not from the request's services, and is
                // disposed as soon as the migrations finish. Because the contexts are transient,
                // these instances are separate from any context a controller receives.
                using (var scope = app.ApplicationServices.CreateScope())
                {
                    var additionalHRContext = scope.ServiceProvider.GetRequiredService<AdditionalHRContext>();
                    // MigrateAsync applies migrations not yet recorded in the target database and
                    // changes nothing when none are pending. It still has to check the database
                    // each time, so this check happens on every request for each of the four
                    // contexts, in this fixed order.
                    await additionalHRContext.Database.MigrateAsync();


                    var trainingContext = scope.ServiceProvider.GetRequiredService<TrainingContext>();
                    await trainingContext.Database.MigrateAsync();

                    var performanceSystemContext = scope.ServiceProvider.GetRequiredService<PMSContext>();
                    await performanceSystemContext.Database.MigrateAsync();


                    var rectuitmentContext = scope.ServiceProvider.GetRequiredService<RecruitmentContext>();
                    await rectuitmentContext.Database.MigrateAsync();
                }


                // Called inside the try, so the controllers for this request run while the lock is
                // held and while the statics still hold this request's values.
                await next.Invoke();
                }
                finally
                {
                    // Runs even when header parsing, migration or a downstream handler throws. A
                    // failed request therefore never leaves the semaphore taken, which would block
                    // every later request.
                    ConnectionLock.Release();
                }
            });

            // Placed after the custom middleware, so a plain HTTP request still waits for the lock
            // and runs the migrations before it is redirected.
            app.UseHttpsRedirection();

            app.UseRouting();

            app.UseAuthorization();

            app.UseAuthentication();





            // Runs for every request that reaches this point, after routing has picked an endpoint
            // and before the endpoint executes.
            app.UseMiddleware<JWTMiddleware>();

            // Maps attribute-routed controller actions. UseRouting above has already matched them.
            app.UseEndpoints(endpoints =>
            {
                endpoints.MapControllers();
            });
        }

        /// <summary>
        /// Maps each DTO's IValidator&lt;T&gt; to its validator, grouped by area. FluentValidation
        /// resolves a validator by the exact DTO type, so every Add, Edit or other DTO variant
        /// needs its own entry. All are transient, so each resolution builds a new validator.
        /// </summary>
        private static void AddValidator(IServiceCollection services)
        {
            AddSurveyValidator(services);
            AddTrainingValidator(services);
            AddPMSValidator(services);
            AddRecruitmentValidator(services);
            AddOrientationValidator(services);
        }

        /// <summary>
        /// App services are scoped: one instance per request scope, shared by everything that
        /// resolves the same interface during that request. IIntegrationManagerForCore is
        /// registered here directly rather than inside one of the area helpers.
        /// </summary>
        private static void AddAppServices(IServiceCollection services)
        {
            services.AddScoped<IIntegrationManagerForCore, IntegrationManagerForCore>();
            AddSurveyAppServices(services);
            AddTrainingAppServices(services);
            AddPMSAppServices(services);
            AddRecruitmentAppServices(services);
            AddOrientationAppServices(services);
        }

        /// <summary>
        /// Each call passes the assembly that contains one area's AutoMapping type, so the mapping
        /// profiles in that assembly are registered. A new area needs a matching call here, or its
        /// mappings are missing.
        /// </summary>
        private static void AddAutoMappers(IServiceCollection services)
        {
            services.AddAutoMapper(typeof(BLL.AdditionalHR.AutoMapping).Assembly);
            services.AddAutoMapper(typeof(BLL.Training.AutoMapping).Assembly);
            services.AddAutoMapper(typeof(BLL.PMS.AutoMapping).Assembly);
            services.AddAutoMapper(typeof(BLL.Recruitment.AutoMapping).Assembly);
        }

        /// <summary>
        /// Each area has its own IUnitOfWork interface and implementation. Being scoped, all app
        /// services in one request that ask for the same interface share one unit of work instance.
        /// </summary>
        private static void AddUnitOfWorks(IServiceCollection services)
        {
            services.AddScoped(typeof(DAL.AdditionalHR.UnitOfWork.IUnitOfWork), typeof(DAL.AdditionalHR.UnitOfWork.UnitOfWork));
            services.AddScoped(typeof(DAL.Training.IUnitOfWork), typeof(DAL.Training.UnitOfWork));
            services.AddScoped(typeof(DAL.PMS.IUnitOfWork), typeof(DAL.PMS.UnitOfWork));
            services.AddScoped(typeof(DAL.Recruitment.IUnitOfWork), typeof(DAL.Recruitment.UnitOfWork));
        }

        /// <summary>
        /// Called once from ConfigureServices with a null context, then on every request from the
        /// middleware while the lock is held. The four area methods follow the same steps against
        /// different static classes, so any change to header handling has to be made in all four.
        /// </summary>
        private static void SetConnectionManagers(IConfiguration configuration, Microsoft.AspNetCore.Http.HttpContext context)
        {
            SetConnectionManagerSurvey(configuration, context);
            SetConnectionManagerTraining(configuration, context);
            SetConnectionManagerPMS(configuration, context);
            SetConnectionManagerRecruitment(configuration, context);
        }

        /// <summary>
        /// Validators for the survey DTOs. The AdditionalHR area's orientation validators are
        /// registered separately, in AddOrientationValidator.
        /// </summary>
        private static void AddSurveyValidator(IServiceCollection services)
        {
            services.AddTransient<IValidator<SurveyTypeDto>, SurveyTypeValidator>();
            services.AddTransient<IValidator<SurveyCategoryDto>, SurveyCategoryValidator>();
            services.AddTransient<IValidator<SurveyDto>, SurveyValidator>();
        }

        /// <summary>
        /// Survey services for the AdditionalHR area, one instance per request scope.
        /// </summary>
        private static void AddSurveyAppServices(IServiceCollection services)
        {
            services.AddScoped(typeof(ISurveyTypeAppService), typeof(SurveyTypeAppService));
            services.AddScoped(typeof(ISurveyCategoryAppService), typeof(SurveyCategoryAppService));
            services.AddScoped(typeof(ISurveyAppService), typeof(SurveyAppService));
            services.AddScoped(typeof(IEmployeeSurveyAppService), typeof(EmployeeSurveyAppService));
        }

        /// <summary>
        /// Orientation services, also scoped. AddAppServices registers them last.
        /// </summary>
        private static void AddOrientationAppServices(IServiceCollection services)
        {
            services.AddScoped(typeof(IEmployeeOrientationAppService), typeof(EmployeeOrientationAppService));
            services.AddScoped(typeof(IOrientationAppService), typeof(OrientationAppService));
        }

        private static void AddOrientationValidator(IServiceCollection services)
        {
            services.AddTransient<IValidator<OrientationDto>, OrientationValidator>();
            services.AddTransient<IValidator<OrientationsQuestionDto>, OrientationsQuestionValidator>();
        }

        /// <summary>
        /// Writes the DAL.AdditionalHR.ApplicationContext statics, which are the same classes the
        /// AdditionalHR context and unit of work namespaces import at the top.
        /// </summary>
        private static void SetConnectionManagerSurvey(IConfiguration configuration, HttpContext context)
        {
            var dbServer = string.Empty;
            // A header that is present and not blank wins; otherwise ConnectionData:ServerName is
            // used. With a null context, as at startup, the configuration value is always chosen.
            // The local dbServer keeps only the header text, which matters for dbClientServer
            // below.
            if (context != null && context.Request.Headers.TryGetValue("dbServer", out StringValues dbServerHeader)) dbServer = dbServerHeader.FirstOrDefault();
            DAL.AdditionalHR.ApplicationContext.ConnectionManager.dbServer = !string.IsNullOrWhiteSpace(dbServer) ? dbServer : configuration.GetValue<string>("ConnectionData:ServerName");

            var dbName = string.Empty;
            if (context != null && context.Request.Headers.TryGetValue("dbName", out StringValues dbNameHeader)) dbName = dbNameHeader.FirstOrDefault();
            // Same rule for the database name: the dbName header first, then
            // ConnectionData:Database.
            DAL.AdditionalHR.ApplicationContext.ConnectionManager.dbName = !string.IsNullOrWhiteSpace(dbName) ? dbName : configuration.GetValue<string>("ConnectionData:Database");

            var clientCode = 0;
            // The header text is converted with Convert.ToInt32. ClientCode: 15 gives 15, a
            // missing header leaves 0, and text such as abc throws FormatException. Unlike the
            // text settings, there is no configuration fallback.
            if (context != null && context.Request.Headers.TryGetValue("ClientCode", out StringValues clientCodeHeader)) clientCode = Convert.ToInt32(clientCodeHeader.FirstOrDefault());
            DAL.AdditionalHR.ApplicationContext.ConnectionManager.ClientCode = clientCode;


            var BranchId = 0;
            // Same rule as ClientCode: a numeric header is stored, and no header leaves 0.
            if (context != null && context.Request.Headers.TryGetValue("BranchId", out StringValues BranchIdHeader)) BranchId = Convert.ToInt32(BranchIdHeader.FirstOrDefault());
            DAL.AdditionalHR.ApplicationContext.ConnectionManager.BranchId = BranchId;

            var logDbName = string.Empty;
            if (context != null && context.Request.Headers.TryGetValue("logDbName", out StringValues logDbNameHeader)) logDbName = logDbNameHeader.FirstOrDefault();
            // Log database name: the logDbName header first, then ConnectionData:DatabaseLog.
            DAL.AdditionalHR.ApplicationContext.ConnectionManager.logDbName = !string.IsNullOrWhiteSpace(logDbName) ? logDbName : configuration.GetValue<string>("ConnectionData:DatabaseLog");

            // This setting and ErpPublishURL never come from headers. They are read from
            // configuration again on every call.
            DAL.AdditionalHR.ApplicationContext.AppConfiguration.ErpPhysicalPath = configuration.GetValue<string>("ConnectionData:ErpPhysicalPath");

            // Trim is called directly on the configured value, so ConnectionData:ErpPublishURL
            // must exist; otherwise this line throws NullReferenceException, both at startup and
            // on every request. Leading and trailing spaces in the setting are removed.
            DAL.AdditionalHR.ApplicationContext.AppConfiguration.ErpPublishURL = configuration.GetValue<string>("ConnectionData:ErpPublishURL").Trim();


            // If ConnectionData:dbClientServer is set, that value is used. Otherwise the fallback
            // is the local dbServer, which holds only the header value, not the configured
            // ServerName. For example, with no dbServer header and no dbClientServer setting,
            // dbServer above becomes ServerName while dbClientServer becomes an empty string.
            var dbClientServer = configuration.GetValue<string>("ConnectionData:dbClientServer");
            DAL.AdditionalHR.ApplicationContext.ConnectionManager.dbClientServer = !string.IsNullOrWhiteSpace(dbClientServer) ? dbClientServer : dbServer;

            // Runs after every ConnectionManager field above has been assigned for this call.
            DAL.AdditionalHR.ApplicationContext.ConnectionManager.SetAppConnectionString();
        }

        /// <summary>
        /// Validators for the training DTOs; each course and course-plan DTO, including the media
        /// ones, has its own entry.
        /// </summary>
        private static void AddTrainingValidator(IServiceCollection services)
        {
            services.AddTransient<IValidator<CourseCategoryDto>, CourseCategoryValidator>();
            services.AddTransient<IValidator<AcademicYearDto>, AcademicYearValidator>();
            services.AddTransient<IValidator<TrainerDto>, TrainerValidator>();
            services.AddTransient<IValidator<CourseDto>, CourseValidator>();
            services.AddTransient<IValidator<CourseMediaDto>, CourseMediaValidator>();
            services.AddTransient<IValidator<CoursePlanDto>, CoursePlanValidator>();
            services.AddTransient<IValidator<CoursePlanMediaDto>, CoursePlanMediaValidator>();
        }

        /// <summary>
        /// Training services, one per request scope. CommonAppService is registered here under the
        /// Training ICommonAppService interface.
        /// </summary>
        private static void AddTrainingAppServices(IServiceCollection services)
        {
            services.AddScoped(typeof(ICommonAppService), typeof(CommonAppService));
            services.AddScoped(typeof(ICourseCategoryService), typeof(CourseCategoryService));
            services.AddScoped(typeof(IAcademicYearService), typeof(AcademicYearService));
            services.AddScoped(typeof(ITrainerService), typeof(TrainerService));
            services.AddScoped(typeof(ICourseService), typeof(CourseService));
            services.AddScoped(typeof(ICoursePlanService), typeof(CoursePlanService));
            services.AddScoped(typeof(ICoursePlanRegistrationService), typeof(CoursePlanRegistrationService));
            services.AddScoped(typeof(ICoursePlanEmployeeDegreeService), typeof(CoursePlanEmployeeDegreeService));
            services.AddScoped(typeof(ICoursePlanSessionAttendanceService), typeof(CoursePlanSessionAttendanceService));
            services.AddScoped(typeof(ICourseMediaService), typeof(CourseMediaService));
            services.AddScoped(typeof(ICoursePlanMediaService), typeof(CoursePlanMediaService));
            services.AddScoped(typeof(ICoursePlanSessionService), typeof(CoursePlanSessionService));
            services.AddScoped(typeof(IRequiredPositionCoursesService), typeof(RequiredPositionCoursesService));
        }

        /// <summary>
        /// Follows the same steps as SetConnectionManagerSurvey against the DAL.Training statics.
        /// It reads the same headers and configuration keys, so for a given request every area ends
        /// up with the same server, database, client code and branch.
        /// </summary>
        private static void SetConnectionManagerTraining(IConfiguration configuration, Microsoft.AspNetCore.Http.HttpContext context)
        {
            var dbServer = string.Empty;
            if (context != null && context.Request.Headers.TryGetValue("dbServer", out StringValues dbServerHeader)) dbServer = dbServerHeader.FirstOrDefault();
            DAL.Training.ApplicationContext.ConnectionManager.dbServer = !string.IsNullOrWhiteSpace(dbServer) ? dbServer : configuration.GetValue<string>("ConnectionData:ServerName");

            var dbName = string.Empty;
            if (context != null && context.Request.Headers.TryGetValue("dbName", out StringValues dbNameHeader)) dbName = dbNameHeader.FirstOrDefault();
            DAL.Training.ApplicationContext.ConnectionManager.dbName = !string.IsNullOrWhiteSpace(dbName) ? dbName : configuration.GetValue<string>("ConnectionData:Database");

            var clientCode = 0;
            if (context != null && context.Request.Headers.TryGetValue("ClientCode", out StringValues clientCodeHeader)) clientCode = Convert.ToInt32(clientCodeHeader.FirstOrDefault());
            DAL.Training.ApplicationContext.ConnectionManager.ClientCode = clientCode;


            var BranchId = 0;
            if (context != null && context.Request.Headers.TryGetValue("BranchId", out StringValues BranchIdHeader)) BranchId = Convert.ToInt32(BranchIdHeader.FirstOrDefault());
            DAL.Training.ApplicationContext.ConnectionManager.BranchId = BranchId;

            var logDbName = string.Empty;
            if (context != null && context.Request.Headers.TryGetValue("logDbName", out StringValues logDbNameHeader)) logDbName = logDbNameHeader.FirstOrDefault();
            DAL.Training.ApplicationContext.ConnectionManager.logDbName = !string.IsNullOrWhiteSpace(logDbName) ? logDbName : configuration.GetValue<string>("ConnectionData:DatabaseLog");

            DAL.Training.ApplicationContext.AppConfiguration.ErpPhysicalPath = configuration.GetValue<string>("ConnectionData:ErpPhysicalPath");

            DAL.Training.ApplicationContext.AppConfiguration.ErpPublishURL = configuration.GetValue<string>("ConnectionData:ErpPublishURL").Trim();


            var dbClientServer = configuration.GetValue<string>("ConnectionData:dbClientServer");
            DAL.Training.ApplicationContext.ConnectionManager.dbClientServer = !string.IsNullOrWhiteSpace(dbClientServer) ? dbClientServer : dbServer;

            DAL.Training.ApplicationContext.ConnectionManager.SetAppConnectionString();
        }

        /// <summary>
        /// PMS validators, grouped by feature: measures, goals and KPIs, competencies, evaluations,
        /// appraisal settings and periods, appraisal goals and objectives, and competency settings
        /// and manager evaluations.
        /// </summary>
        private static void AddPMSValidator(IServiceCollection services)
        {
            services.AddTransient<IValidator<MeasureTypeDto>, MeasureTypeValidator>();
            services.AddTransient<IValidator<MeasureToolDto>, MeasureToolValidator>();
            services.AddTransient<IValidator<MeasureCategoryDto>, MeasureCategoryValidator>();
            services.AddTransient<IValidator<MeasureSettingDto>, MeasureSettingValidator>();

            services.AddTransient<IValidator<CompanyGoalDto>, CompanyGoalValidator>();
            services.AddTransient<IValidator<GoalTypeDto>, GoalTypeValidator>();
            services.AddTransient<IValidator<ObjectiveDto>, ObjectiveValidator>();
            services.AddTransient<IValidator<KPIElementDto>, KPIElementValidator>();


            services.AddTransient<IValidator<CompetencyTypeDto>, CompetencyTypeValidator>();
            services.AddTransient<IValidator<CompetencyElementDto>, CompetencyElementValidator>();
            services.AddTransient<IValidator<CompetencyDto>, CompetencyValidator>();

            services.AddTransient<IValidator<EvaluationDto>, EvaluationValidator>();
            services.AddTransient<IValidator<SubEvaluationDto>, SubEvaluationValidator>();

            services.AddTransient<IValidator<EvaluationTrackDto>, EvaluationTrackValidator>();


            services.AddTransient<IValidator<AppraisalSettingAddDto>, AppraisalSettingAddValidator>();
            services.AddTransient<IValidator<AppraisalSettingViewEditDto>, AppraisalSettingViewEditValidator>();
            services.AddTransient<IValidator<AppraisalSettingEditDto>, AppraisalSettingEditValidator>();
            services.AddTransient<IValidator<AppraisalSettingUserResponsibleDto>, AppraisalSettingUserResponsibleValidator>();
            services.AddTransient<IValidator<AppraisalSettingEmployeeDto>, AppraisalSettingEmployeeValidator>();

            services.AddTransient<IValidator<AppraisalSettingPeriodAddDto>, AppraisalSettingPeriodAddValidator>();
            services.AddTransient<IValidator<AppraisalSettingPeriodEditDto>, AppraisalSettingPeriodEditValidator>();
                        


            services.AddTransient<IValidator<AppraisalGoalSettingAddDto>, AppraisalGoalSettingAddValidator>();
            services.AddTransient<IValidator<AppraisalGoalSettingEditDto>, AppraisalGoalSettingEditValidator>();
            services.AddTransient<IValidator<AppraisalGoalSettingResponsibleDto>, AppraisalGoalSettingResponsibleValidator>();


            services.AddTransient<IValidator<AppraisalGoalObjectiveAddDto>, AppraisalGoalObjectiveAddValidator>();
            services.AddTransient<IValidator<AppraisalGoalObjectiveEditDto>, AppraisalGoalObjectiveEditValidator>();
            services.AddTransient<IValidator<AppraisalGoalObjectiveKPIDto>, AppraisalGoalObjectiveKPIValidator>();
            services.AddTransient<IValidator<ApproveAppraisalObjectiveDetailDto>, ApproveAppraisalObjectiveDetailValidator>();
            services.AddTransient<IValidator<ApproveAppraisalObjectiveSaveWeightDto>, ApproveAppraisalObjectiveSaveWeightValidator>();
            services.AddTransient<IValidator<AppraisalGoalObjectiveForwardDto>, AppraisalGoalObjectiveForwardValidator>();


            services.AddTransient<IValidator<AppraisalEmployeeKPIMasterAddDto>, AppraisalEmployeeKPIMasterAddValidator>();
            services.AddTransient<IValidator<VerifyKPIWeightMasterAddDto>, VerifyKPIWeightMasterAddValidator>();

            services.AddTransient<IValidator<CheckReferenceKPIAddDto>, CheckReferenceKPIAddValidator>();
            services.AddTransient<IValidator<AppEmployeeEvaluationAddDto>, AppEmployeeEvaluationAddValidator>();


            services.AddTransient<IValidator<CompetencySettingDto>, CompetencySettingValidator>();
            services.AddTransient<IValidator<CompetencyTypeSettingDto>, CompetencyTypeSettingValidator>();
            services.AddTransient<IValidator<CompetencyTypeSettingDetailDto>, CompetencyTypeSettingDetailValidator>();
            services.AddTransient<IValidator<CompetencySettingAttendanceDto>, CompetencySettingAttendanceValidator>();

            services.AddTransient<IValidator<CompetencyManagerEvaluationAddDto>, CompetencyManagerEvaluationAddValidator>();
            services.AddTransient<IValidator<CompetencyManagerUserDto>, CompetencyManagerUserValidator>();
            services.AddTransient<IValidator<CompetencyEvaluationMasterSaveDto>, CompetencyEvaluationMasterSaveValidator>();
            

            
        }

        /// <summary>
        /// PMS services, one per request scope. Several of them, such as HowToMeasure,
        /// TargetValueType and CloseEvaluation, have no matching validator registration.
        /// </summary>
        private static void AddPMSAppServices(IServiceCollection services)
        {
            services.AddScoped(typeof(IMeasureTypeAppService), typeof(MeasureTypeAppService));
            services.AddScoped(typeof(IHowToMeasureAppService), typeof(HowToMeasureAppService));
            services.AddScoped(typeof(ITargetValueTypeAppService), typeof(TargetValueTypeAppService));
            services.AddScoped(typeof(IMeasureSettingAppService), typeof(MeasureSettingAppService));
            services.AddScoped(typeof(IMeasureCategoryAppService), typeof(MeasureCategoryAppService));
            services.AddScoped(typeof(IPMSCommonAppService), typeof(PMSCommonAppService));

            services.AddScoped(typeof(IAppraisalCategoryAppService), typeof(AppraisalCategoryAppService));
            services.AddScoped(typeof(IAppraisalCategoryDepartmentAppService), typeof(AppraisalCategoryDepartmentAppService));
            services.AddScoped(typeof(IAppraisalElementAppService), typeof(AppraisalElementAppService));
            services.AddScoped(typeof(IAppraisalElementGroupAppService), typeof(AppraisalElementGroupAppService));
            services.AddScoped(typeof(IAttendancePointSetupAppService), typeof(AttendancePointSetupAppService));
            services.AddScoped(typeof(IAppraisalLookupAppService), typeof(AppraisalLookupAppService));
            services.AddScoped(typeof(ICurveAppService), typeof(CurveAppService));
            services.AddScoped(typeof(ICurvelevelAppService), typeof(CurvelevelAppService));
            services.AddScoped(typeof(IDepartmentAppraisalElementAppService), typeof(DepartmentAppraisalElementAppService));
            services.AddScoped(typeof(IDepartmentRelationshipAppService), typeof(DepartmentRelationshipAppService));
            services.AddScoped(typeof(IPromotionStatusAppService), typeof(PromotionStatusAppService));
            services.AddScoped(typeof(IEvaluationTypeAppService), typeof(EvaluationTypeAppService));
            services.AddScoped(typeof(IDepartmentEvaluationAppService), typeof(DepartmentEvaluationAppService));

            services.AddScoped(typeof(IMeasureToolAppService), typeof(MeasureToolAppService));
            services.AddScoped(typeof(ICompanyGoalAppService), typeof(CompanyGoalAppService));


            services.AddScoped(typeof(IGoalTypeAppService), typeof(GoalTypeAppService));
            services.AddScoped(typeof(IObjectiveAppService), typeof(ObjectiveAppService));
            services.AddScoped(typeof(IKPIElementAppService), typeof(KPIElementAppService));
            services.AddScoped(typeof(ICompetencyTypeAppService), typeof(CompetencyTypeAppService));
            services.AddScoped(typeof(ICompetencyAppService), typeof(CompetencyAppService));
            services.AddScoped(typeof(ICompetencyElementAppService), typeof(CompetencyElementAppService));
            services.AddScoped(typeof(IEvaluationAppService), typeof(EvaluationAppService));
            services.AddScoped(typeof(ISubEvaluationAppService), typeof(SubEvaluationAppService));
            services.AddScoped(typeof(IEvaluationTrackAppService), typeof(EvaluationTrackAppService));
            services.AddScoped(typeof(ICloseEvaluationAppService), typeof(CloseEvaluationAppService));

            services.AddScoped(typeof(IAppraisalSettingAppService), typeof(AppraisalSettingAppService));
            services.AddScoped(typeof(IAppraisalSettingPeriodAppService), typeof(AppraisalSettingPeriodAppService));

            services.AddScoped(typeof(IAppraisalGoalSettingAppService), typeof(AppraisalGoalSettingAppService));
            services.AddScoped(typeof(IAppraisalGoalObjectiveAppService), typeof(AppraisalGoalObjectiveAppService));
            services.AddScoped(typeof(IApproveAppraisalObjectiveAppService), typeof(ApproveAppraisalObjectiveAppService));
            services.AddScoped(typeof(IAppraisalEmployeeKPIAppService), typeof(AppraisalEmployeeKPIAppService));
            services.AddScoped(typeof(IMonitorObjectiveKPIAppService), typeof(MonitorObjectiveKPIAppService));

            services.AddScoped(typeof(ICheckReferenceKPIAppService), typeof(CheckReferenceKPIAppService));
            services.AddScoped(typeof(IAppEmployeeEvaluationAppService), typeof(AppEmployeeEvaluationAppService));

            services.AddScoped(typeof(ICompetencySettingAppService), typeof(CompetencySettingAppService));
            services.AddScoped(typeof(ICompetencyTypeSettingAppService), typeof(CompetencyTypeSettingAppService));
            services.AddScoped(typeof(ICompetencyTypeSettingDetailAppService), typeof(CompetencyTypeSettingDetailAppService));
            services.AddScoped(typeof(ICompetencySettingAttendanceAppService), typeof(CompetencySettingAttendanceAppService));

            services.AddScoped(typeof(ICompetencyManagerEvaluationAppService), typeof(CompetencyManagerEvaluationAppService));
            services.AddScoped(typeof(ICompetencySettingShowEmployeeAppService), typeof(CompetencySettingShowEmployeeAppService));

            services.AddScoped(typeof(IAppEmployeeCompetencyEvaluationAppService), typeof(AppEmployeeCompetencyEvaluationAppService));
            services.AddScoped(typeof(ICompetencyApprovalSignatureAppService), typeof(CompetencyApprovalSignatureAppService));

            services.AddScoped(typeof(IEmployeeOpinionEvaluationAppService), typeof(EmployeeOpinionEvaluationAppService));
        }

        /// <summary>
        /// Same steps as the Survey method against the DAL.PMS statics, plus one extra assignment
        /// at the end.
        /// </summary>
        private static void SetConnectionManagerPMS(IConfiguration configuration, Microsoft.AspNetCore.Http.HttpContext context)
        {
            var dbServer = string.Empty;
            if (context != null && context.Request.Headers.TryGetValue("dbServer", out StringValues dbServerHeader)) dbServer = dbServerHeader.FirstOrDefault();
            DAL.PMS.ApplicationContext.ConnectionManager.dbServer = !string.IsNullOrWhiteSpace(dbServer) ? dbServer : configuration.GetValue<string>("ConnectionData:ServerName");

            var dbName = string.Empty;
            if (context != null && context.Request.Headers.TryGetValue("dbName", out StringValues dbNameHeader)) dbName = dbNameHeader.FirstOrDefault();
            DAL.PMS.ApplicationContext.ConnectionManager.dbName = !string.IsNullOrWhiteSpace(dbName) ? dbName : configuration.GetValue<string>("ConnectionData:Database");

            var clientCode = 0;
            if (context != null && context.Request.Headers.TryGetValue("ClientCode", out StringValues clientCodeHeader)) clientCode = Convert.ToInt32(clientCodeHeader.FirstOrDefault());
            DAL.PMS.ApplicationContext.ConnectionManager.ClientCode = clientCode;


            var BranchId = 0;
            if (context != null && context.Request.Headers.TryGetValue("BranchId", out StringValues BranchIdHeader)) BranchId = Convert.ToInt32(BranchIdHeader.FirstOrDefault());
            DAL.PMS.ApplicationContext.ConnectionManager.BranchId = BranchId;

            var logDbName = string.Empty;
            if (context != null && context.Request.Headers.TryGetValue("logDbName", out StringValues logDbNameHeader)) logDbName = logDbNameHeader.FirstOrDefault();
            DAL.PMS.ApplicationContext.ConnectionManager.logDbName = !string.IsNullOrWhiteSpace(logDbName) ? logDbName : configuration.GetValue<string>("ConnectionData:DatabaseLog");

            DAL.PMS.ApplicationContext.AppConfiguration.ErpPhysicalPath = configuration.GetValue<string>("ConnectionData:ErpPhysicalPath");

            DAL.PMS.ApplicationContext.AppConfiguration.ErpPublishURL = configuration.GetValue<string>("ConnectionData:ErpPublishURL").Trim();


            var dbClientServer = configuration.GetValue<string>("ConnectionData:dbClientServer");
            DAL.PMS.ApplicationContext.ConnectionManager.dbClientServer = !string.IsNullOrWhiteSpace(dbClientServer) ? dbClientServer : dbServer;

            DAL.PMS.ApplicationContext.ConnectionManager.SetAppConnectionString();
            // Sets the PMS time zone to the server's local zone on every call, including the
            // startup call. No header can change it.
            SharedKernel.PMS.HeaderDataProperties.TimeZoneInfo = TimeZoneInfo.Local;
        }

        /// <summary>
        /// Validators for the recruitment DTOs, from lookup types such as job role and visa status
        /// up to jobs, candidate data, interview schedules and question templates.
        /// </summary>
        private static void AddRecruitmentValidator(IServiceCollection services)
        {
            services.AddTransient<IValidator<CompanyDomainDto>, CompanyDomainValidator >();
            services.AddTransient<IValidator<EvaluationParameterDto>, EvaluationParameterValidator>();
            services.AddTransient<IValidator<PersonalInterviewStagesDto>, PersonalInterviewStagesValidator>();
            services.AddTransient<IValidator<ReasonsRejectHiringDto>, ReasonsRejectHiringValidator>();
            services.AddTransient<IValidator<RecruitRequiredFilesDto>, RecruitRequiredFilesValidator>();
            services.AddTransient<IValidator<EndorsementDto>, EndorsementValidator>();
            services.AddTransient<IValidator<JobOfferParameterGroupDto>, JobOfferParameterGroupValidator>();
            services.AddTransient<IValidator<JobOfferParameterDto>, JobOfferParameterValidator>();
            services.AddTransient<IValidator<JobTypeDto>, JobTypeValidator>();
            services.AddTransient<IValidator<JobRoleDto>, JobRoleValidator>();
            services.AddTransient<IValidator<WorkSiteDto>, WorkSiteValidator>();
            services.AddTransient<IValidator<VisaStatusDto>, VisaStatusValidator>();
            services.AddTransient<IValidator<JobCategoryDto>, JobCategoryValidator>();
            services.AddTransient<IValidator<ClosedQuestionTemplateDto>, ClosedQuestionTemplateValidator>();
            services.AddTransient<IValidator<DateRangeQuestionTemplateDto>, DateRangeQuestionTemplateValidator>();
            // Written with the full namespace, so this registration is tied to the
            // Models.Recruitment type. QuestionTemplateDto below is written the same way.
            services.AddTransient<IValidator<Models.Recruitment.MultiChoiceAnswerDto>, MultiChoiceAnswerValidator>();
            services.AddTransient<IValidator<NumRangeQuestionTemplateDto>, NumRangeQuestionTemplateValidator>();
            services.AddTransient<IValidator<Models.Recruitment.QuestionTemplateDto>, QuestionTemplateValidator>();
            services.AddTransient<IValidator<RecruitJobQuestionDto>, RecruitJobQuestionValidator>();
            services.AddTransient<IValidator<RecruitJobDto>, RecruitJobValidator>();
            services.AddTransient<IValidator<RecruitEmployeeDto>, RecruitEmployeeValidator>();
            services.AddTransient<IValidator<RecruitEmployeeExperianceDto>, RecruitEmployeeExperianceValidator>();

            services.AddTransient<IValidator<TermAndConditionDto>, TermAndConditionValidator>();
            services.AddTransient<IValidator<InterviewScheduleDto>, InterviewScheduleValidator>();
            services.AddTransient<IValidator<RatingQuestionTemplateDto>, RatingQuestionTemplateValidator>();
        }

        /// <summary>
        /// Recruitment services, one per request scope. Several services, such as CompanySize and
        /// the dashboard, have no matching validator.
        /// </summary>
        private static void AddRecruitmentAppServices(IServiceCollection services)
        {
            services.AddScoped(typeof(ICompanySizeService), typeof(CompanySizeService));
            services.AddScoped(typeof(IJobCategoryService), typeof(JobCategoryService));
            services.AddScoped(typeof(IVisaStatusService), typeof(VisaStatusService));
            services.AddScoped(typeof(IWorkSiteService), typeof(WorkSiteService));
            services.AddScoped(typeof(IJobRoleService), typeof(JobRoleService));
            services.AddScoped(typeof(IJobTypeService), typeof(JobTypeService));
            services.AddScoped(typeof(IJobOfferParameterService), typeof(JobOfferParameterService));
            services.AddScoped(typeof(IJobOfferParameterGroupService), typeof(JobOfferParameterGroupService));
            services.AddScoped(typeof(IEndorsementService), typeof(EndorsementService));
            services.AddScoped(typeof(ICompanyDomainService), typeof(CompanyDomainService));
            services.AddScoped(typeof(IEvaluationParameterService), typeof(EvaluationParameterService));
            services.AddScoped(typeof(IPersonalInterviewStagesService), typeof(PersonalInterviewStagesService));
            services.AddScoped(typeof(IQuestionTemplateService), typeof(QuestionTemplateService));
            services.AddScoped(typeof(IReasonsRejectHiringService), typeof(ReasonsRejectHiringService));
            services.AddScoped(typeof(IRecruitRequiredFilesService), typeof(RecruitRequiredFilesService));
            services.AddScoped(typeof(IRecruitJobService), typeof(RecruitJobService));
            services.AddScoped(typeof(IRecruitJobQuestionService), typeof(RecruitJobQuestionService));
            services.AddScoped(typeof(IRecruitJobCandidatesServices), typeof(RecruitJobCandidatesServices));
            services.AddScoped(typeof(ICandidateInvitationService), typeof(CandidateInvitationService));
            services.AddScoped(typeof(IRecruitJobStagesService), typeof(RecruitJobStagesService));
            services.AddScoped(typeof(IInterviewResultService), typeof(InterviewResultService));
            services.AddScoped(typeof(ICandidatesStatusService), typeof(CandidatesStatusService));

            services.AddScoped(typeof(IRecruitEmployeeDataService), typeof(RecruitEmployeeDataService));
            services.AddScoped(typeof(IUndeclaredPositionService), typeof(UndeclaredPositionService));
            services.AddScoped(typeof(ITermAndConditionService), typeof(TermAndConditionService));
            services.AddScoped(typeof(ICVBankService), typeof(CVBankService));
            services.AddScoped(typeof(IInterviewScheduleService), typeof(InterviewScheduleService));
            services.AddScoped(typeof(IResponsibleForEvaluationStagesAppService), typeof(ResponsibleForEvaluationStagesAppService));
            services.AddScoped(typeof(IJobOfferService), typeof(JobOfferService));
            services.AddScoped(typeof(IHireCandidatesService), typeof(HireCandidatesService));
            services.AddScoped(typeof(IRecruitmentCommonAppService), typeof(RecruitmentCommonAppService));
            services.AddScoped(typeof(IJobAppService), typeof(JobAppService));
            services.AddScoped(typeof(IRecDashboardAppService), typeof(RecDashboardAppService));

        }


        /// <summary>
        /// Same steps against the DAL.Recruitment statics. This is the last of the four, so once it
        /// returns, every area holds the current call's values.
        /// </summary>
        private static void SetConnectionManagerRecruitment(IConfiguration configuration, Microsoft.AspNetCore.Http.HttpContext context)
        {
            var dbServer = string.Empty;
            if (context != null && context.Request.Headers.TryGetValue("dbServer", out StringValues dbServerHeader)) dbServer = dbServerHeader.FirstOrDefault();
            DAL.Recruitment.ApplicationContext.ConnectionManager.dbServer = !string.IsNullOrWhiteSpace(dbServer) ? dbServer : configuration.GetValue<string>("ConnectionData:ServerName");

            var dbName = string.Empty;
            if (context != null && context.Request.Headers.TryGetValue("dbName", out StringValues dbNameHeader)) dbName = dbNameHeader.FirstOrDefault();
            DAL.Recruitment.ApplicationContext.ConnectionManager.dbName = !string.IsNullOrWhiteSpace(dbName) ? dbName : configuration.GetValue<string>("ConnectionData:Database");

            var clientCode = 0;
            if (context != null && context.Request.Headers.TryGetValue("ClientCode", out StringValues clientCodeHeader)) clientCode = Convert.ToInt32(clientCodeHeader.FirstOrDefault());
            DAL.Recruitment.ApplicationContext.ConnectionManager.ClientCode = clientCode;


            var BranchId = 0;
            if (context != null && context.Request.Headers.TryGetValue("BranchId", out StringValues BranchIdHeader)) BranchId = Convert.ToInt32(BranchIdHeader.FirstOrDefault());
            DAL.Recruitment.ApplicationContext.ConnectionManager.BranchId = BranchId;

            var logDbName = string.Empty;
            if (context != null && context.Request.Headers.TryGetValue("logDbName", out StringValues logDbNameHeader)) logDbName = logDbNameHeader.FirstOrDefault();
            DAL.Recruitment.ApplicationContext.ConnectionManager.logDbName = !string.IsNullOrWhiteSpace(logDbName) ? logDbName : configuration.GetValue<string>("ConnectionData:DatabaseLog");

            DAL.Recruitment.ApplicationContext.AppConfiguration.ErpPhysicalPath = configuration.GetValue<string>("ConnectionData:ErpPhysicalPath");

            DAL.Recruitment.ApplicationContext.AppConfiguration.ErpPublishURL = configuration.GetValue<string>("ConnectionData:ErpPublishURL").Trim();


            var dbClientServer = configuration.GetValue<string>("ConnectionData:dbClientServer");
            DAL.Recruitment.ApplicationContext.ConnectionManager.dbClientServer = !string.IsNullOrWhiteSpace(dbClientServer) ? dbClientServer : dbServer;

            // The last step for Recruitment, done only after every field above is set, as in the
            // other three area methods.
            DAL.Recruitment.ApplicationContext.ConnectionManager.SetAppConnectionString();
        }
    }
}
