/*
 * Configures an ASP.NET Core web API. ConfigureServices wires MVC with FluentValidation and
 * Newtonsoft JSON, the PMSContext database context, AutoMapper, the unit of work, and the
 * per-feature validators and application services. Configure builds the request pipeline.
 * Connection details live in static ConnectionManager fields: they are seeded once from the
 * ConnectionData configuration section, then overwritten on every request from request headers,
 * with configuration as the fallback. A process-wide semaphore is held from that overwrite until
 * the rest of the pipeline finishes, so the shared fields keep one request's values throughout,
 * and each request also applies pending EF Core migrations before routing, authorization, the JWT
 * middleware and the controllers run.
 */
using SqlServerStandIn;
using System;
using System.Globalization;
using System.Linq;
using AutoMapper;
using DAL.PMS.ApplicationContext;
using BLL.PMS;
using FluentValidation;
using FluentValidation.AspNetCore;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Localization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Razor;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Microsoft.EntityFrameworkCore;
using Newtonsoft.Json;
using Microsoft.OpenApi.Models;
using SharedKernel.Global.Middleware;
using DAL.PMS;
using DALTATO.Integration;
using BLL.PMS._IAppServices;
using BLL.PMS.AppServices;
using DALTATO.ApiCoreBase;
using Models.PMS;
using BLL.PMS._IAppServices.Appraisal;
using BLL.PMS.AppServices.Appraisal;
using Models.PMS.PerformanceSystem;
using BLL.PMS._IAppServices.PerformanceSystem;
using BLL.PMS.AppServices.PerformanceSystem;

namespace API.PMS
{
    /// <summary>
    /// The runtime calls the constructor first, then ConfigureServices, then Configure; all three
    /// rely on the same injected Configuration.
    /// </summary>
    public class Startup
    {
        /// <summary>
        /// These properties read configuration on every access and cache nothing. The DbContext
        /// options below build their connection string from ServerName and Database.
        /// </summary>
        public string ServerName { get { return Configuration.GetValue<string>("ConnectionData:ServerName"); } }
        public string Database { get { return Configuration.GetValue<string>("ConnectionData:Database"); } }
        public string DatabaseLog { get { return Configuration.GetValue<string>("ConnectionData:DatabaseLog"); } }
        public Startup(IConfiguration configuration)
        {
            Configuration = configuration;
        }

        public IConfiguration Configuration { get; }

        // This method gets called by the runtime. Use this method to add services to the container.
        public void ConfigureServices(IServiceCollection services)
        {
            // The provider and the three ConnectionManager fields are assigned before
            // SetAppConnectionString is called, so the startup connection string is built from
            // configured values. The middleware in Configure repeats this assign-then-set sequence
            // on every request.
            SqlServerStandIn.DatabaseSwitch.Provider = Configuration.GetValue<string>("ConnectionData:Provider");
            ConnectionManager.dbServer = Configuration.GetValue<string>("ConnectionData:ServerName");
            ConnectionManager.dbName = Configuration.GetValue<string>("ConnectionData:Database");
            ConnectionManager.logDbName = Configuration.GetValue<string>("ConnectionData:DatabaseLog");
            ConnectionManager.SetAppConnectionString();

            // The options lambda is empty. View localization with the suffix format looks for
            // culture-specific view files such as Index.ar.cshtml next to the default view.
            services.AddMvc(opt => 
            {
            }).SetCompatibilityVersion(CompatibilityVersion.Version_3_0).AddViewLocalization(LanguageViewLocationExpanderFormat.Suffix)
           .AddFluentValidation(fv =>
           {
               // With the first setting off, DataAnnotations validation does not run after
               // FluentValidation. With child validation on, nested DTO properties are checked by
               // their own registered IValidator<T>, such as those added in
               // AddPerformanceSystemValidator.
               fv.RunDefaultMvcValidationAfterFluentValidationExecutes = false;
               fv.ImplicitlyValidateChildProperties = true;
           }); ;

            // PMSContext is registered as transient, so each resolution gets a new context, while
            // its options are scoped. The connection string is built from the configured
            // ServerName and Database properties, not from the per-request values in
            // ConnectionManager. Migrations are looked up in the Migrations.PMS assembly.
            services.AddDbContext<PMSContext>(options =>
                    options.UseDatabase(
                        SharedKernel.Global.ConnectionStringData.GetConnectionString
                        (null,  ServerName, Database),
                        x => x.MigrationsAssembly("Migrations.PMS")), ServiceLifetime.Transient, ServiceLifetime.Scoped);

            // Reference loops in serialized object graphs are skipped instead of raising an error.
            // This lets entities whose navigation properties point back at each other be returned.
            services.AddControllersWithViews().AddNewtonsoftJson(options => options.SerializerSettings.ReferenceLoopHandling = Newtonsoft.Json.ReferenceLoopHandling.Ignore); 
            services.AddControllers();

            // Adds the AutoMapping profile and also scans the assembly that holds Startup for
            // mapping profiles.
            services.AddAutoMapper(c => c.AddProfile<AutoMapping>(), typeof(Startup));


            // Scoped, so each request gets one UnitOfWork and one integration manager, shared by
            // every app service resolved in that request.
            services.AddScoped(typeof(IUnitOfWork), typeof(UnitOfWork));
            services.AddScoped(typeof(IIntegrationManagerForCore), typeof(IntegrationManagerForCore));

            // Each helper registers a different set of interfaces, so the order of these calls
            // does not change what gets resolved.
            AddValidator(services);
            AddAppServices(services);
            AddAppraisalppServices(services);
            AddPerformanceSystemValidator(services);
            AddPerformanceSystemppServices(services);

            // Defines the "v1" document that the Swagger endpoint in Configure serves. The UI is
            // exposed only in the Development environment.
            services.AddSwaggerGen(c =>
            {
                c.SwaggerDoc("v1", new OpenApiInfo { Title = "API.PMS", Version = "v1" });
            });
        }

        /// <summary>
        /// This single-slot semaphore is shared by all requests. It is held until next() returns,
        /// so requests pass the custom middleware and everything after it strictly one at a time.
        /// </summary>
        private static readonly System.Threading.SemaphoreSlim ConnectionLock = new System.Threading.SemaphoreSlim(1, 1);

        // This method gets called by the runtime. Use this method to configure the HTTP request pipeline.
        public void Configure(IApplicationBuilder app, IWebHostEnvironment env)
        {
            // The JSON path "/swagger/v1/swagger.json" must match the "v1" document name
            // registered in ConfigureServices.
            if (env.IsDevelopment())
            {
                app.UseDeveloperExceptionPage();
                app.UseSwagger();
                app.UseSwaggerUI(c => c.SwaggerEndpoint("/swagger/v1/swagger.json", "API.PMS v1"));
            }

            // Registered ahead of HTTPS redirection and routing, so every request passes through
            // it, including requests that are later redirected.
            app.Use(async (context, next) =>
            {
                string cultureParam = string.Empty;
                // When the header has several values, only the first is used.
                if (context.Request.Headers.TryGetValue("Culture", out var cultureArray))
                {
                    cultureParam = cultureArray.FirstOrDefault();
                } 
                // A missing or blank Culture header leaves the thread's current cultures
                // unchanged.
                if (!string.IsNullOrWhiteSpace(cultureParam))
                {
                    var cultureInfo = new CultureInfo("en-US");
                    // The comparison ignores case, so "ar" or "AR" gives ar-EG. Any other
                    // non-blank value, such as "fr" or "en", gives en-US.
                    if (cultureParam.ToLower() == "ar")
                    {
                        cultureInfo = new CultureInfo("ar-EG");

                    }
                    // Both the formatting culture and the UI culture for resource and view lookup
                    // are set. They flow with the async context and so apply to the rest of this
                    // request.
                    CultureInfo.CurrentCulture = cultureInfo;
                    CultureInfo.CurrentUICulture = cultureInfo;

                }


                // The lock is taken before any ConnectionManager field is written. The finally
                // block releases it even when a migration or downstream code throws, so one failed
                // request does not block the others.
                await ConnectionLock.WaitAsync();
                try
                {
                var serverParam = string.Empty;
                if (context.Request.Headers.TryGetValue("dbServer", out var serverArray))
                {
                    serverParam = serverArray.FirstOrDefault();
                }
                // A non-blank dbServer header wins; otherwise ConnectionData:ServerName is used.
                // For example, the header "dbServer: S1" gives S1, while no header gives the
                // configured server. dbName and logDbName below follow the same rule.
                ConnectionManager.dbServer = !string.IsNullOrWhiteSpace(serverParam) ? serverParam : Configuration.GetValue<string>("ConnectionData:ServerName");


                var dbNameParam = string.Empty;
                if (context.Request.Headers.TryGetValue("dbName", out var dbNameArray))
                {
                    dbNameParam = dbNameArray.FirstOrDefault();
                }
                ConnectionManager.dbName = !string.IsNullOrWhiteSpace(dbNameParam) ? dbNameParam : Configuration.GetValue<string>("ConnectionData:Database");



                // With no header the value is 0, and a header with no value also converts to 0.
                // "12" gives 12, but a non-numeric value such as "x" makes Convert.ToInt32 throw
                // FormatException, which ends the request after the finally block releases the
                // lock.
                int clientCodeParam = 0;
                if (context.Request.Headers.TryGetValue("ClientCode", out var ClientCodeArray))
                {
                    clientCodeParam = Convert.ToInt32(ClientCodeArray.FirstOrDefault());
                }
                ConnectionManager.ClientCode = clientCodeParam;

                int BranchIdParam = 0;
                if (context.Request.Headers.TryGetValue("BranchId", out var BranchIdArray))
                {
                    BranchIdParam = Convert.ToInt32(BranchIdArray.FirstOrDefault());
                }
                // ClientCode and BranchId are reassigned on every request, so a request without
                // these headers resets them to 0 rather than keeping the previous request's
                // values.
                ConnectionManager.BranchId = BranchIdParam;




                var logDbNameParam = string.Empty;
                if (context.Request.Headers.TryGetValue("logDbName", out var logDbNameArray))
                {
                    logDbNameParam = logDbNameArray.FirstOrDefault();
                }
                ConnectionManager.logDbName = !string.IsNullOrWhiteSpace(logDbNameParam) ? logDbNameParam : Configuration.GetValue<string>("ConnectionData:DatabaseLog");
                // Both ERP settings are read from configuration on each request. ErpPublishURL is
                // trimmed, so that key must be set.
                AppConfiguration.ErpPhysicalPath = Configuration.GetValue<string>("ConnectionData:ErpPhysicalPath");
                AppConfiguration.ErpPublishURL = Configuration.GetValue<string>("ConnectionData:ErpPublishURL").Trim();

                var dbClientServerParam = Configuration.GetValue<string>("ConnectionData:dbClientServer");
                // The configured dbClientServer is used when it is non-blank. Otherwise the raw
                // dbServer header value is used, not the configured ServerName, and that value
                // stays empty when the header was absent.
                ConnectionManager.dbClientServer = !string.IsNullOrWhiteSpace(dbClientServerParam) ? dbClientServerParam : serverParam;
                // This is called only after every ConnectionManager field for this request has
                // been assigned.
                ConnectionManager.SetAppConnectionString();

                try
                {
                    // The scope comes from the root provider, not from the request's services, so
                    // a separate PMSContext applies any pending migrations. This happens on every
                    // request while the lock is held.
                    using (var scope = app.ApplicationServices.CreateScope())
                    {
                        var context1 = scope.ServiceProvider.GetRequiredService<PMSContext>();
                        await context1.Database.MigrateAsync();
                    }
                }
                catch (Exception)
                {
                    // The exception is rethrown unchanged, so a migration failure reaches the
                    // caller, and the outer finally still releases the lock.
                    throw;
                }

                // next() is awaited inside the try block, so the lock also covers routing, the JWT
                // middleware and controller execution.
                await next();
                }
                finally
                {
                    ConnectionLock.Release();
                }
            });


            app.UseHttpsRedirection();

            app.UseRouting();

            app.UseAuthorization();
            // JWTMiddleware runs after routing and authorization and before the endpoints that
            // MapControllers registers.
            app.UseMiddleware<JWTMiddleware>();


            app.UseEndpoints(endpoints =>
            {
                endpoints.MapControllers();
            });
        }

        /// <summary>
        /// Validators are transient, so a new instance is created on each resolution.
        /// FluentValidation's MVC integration resolves IValidator&lt;T&gt; for action arguments of
        /// type T.
        /// </summary>
        private static void AddValidator(IServiceCollection services)
        {
            services.AddTransient(typeof(IValidator<MeasureTypeDto>), typeof(MeasureTypeValidator));
        }

        /// <summary>
        /// The measure-related app services are scoped, so they share the request's UnitOfWork.
        /// </summary>
        private static void AddAppServices(IServiceCollection services)
        {
            services.AddScoped(typeof(IMeasureTypeAppService), typeof(MeasureTypeAppService));
            services.AddScoped(typeof(IHowToMeasureAppService), typeof(HowToMeasureAppService));
            services.AddScoped(typeof(ITargetValueTypeAppService), typeof(TargetValueTypeAppService));
            services.AddScoped(typeof(IMeasureSettingAppService), typeof(MeasureSettingAppService));
            services.AddScoped(typeof(IMeasureCategoryAppService), typeof(MeasureCategoryAppService));
            services.AddScoped(typeof(IPMSCommonAppService), typeof(PMSCommonAppService));
            
        }
        /// <summary>
        /// Appraisal app services are scoped per request. No validators are registered for their
        /// DTOs in this class.
        /// </summary>
        private static void AddAppraisalppServices(IServiceCollection services)
        {
            services.AddScoped(typeof(IAppraisalCategoryAppService), typeof(AppraisalCategoryAppService));
            services.AddScoped(typeof(IAppraisalCategoryDepartmentAppService), typeof(AppraisalCategoryDepartmentAppService));
            services.AddScoped(typeof(IAppraisalElementAppService), typeof(AppraisalElementAppService));
            services.AddScoped(typeof(IAppraisalElementGroupAppService), typeof(AppraisalElementGroupAppService));
            services.AddScoped(typeof(IAttendancePointSetupAppService),typeof(AttendancePointSetupAppService));
            services.AddScoped(typeof(IAppraisalLookupAppService),typeof(AppraisalLookupAppService));
            services.AddScoped(typeof(ICurveAppService), typeof(CurveAppService));
            services.AddScoped(typeof(ICurvelevelAppService), typeof(CurvelevelAppService));
            services.AddScoped(typeof(IDepartmentAppraisalElementAppService), typeof(DepartmentAppraisalElementAppService));
            services.AddScoped(typeof(IDepartmentRelationshipAppService), typeof(DepartmentRelationshipAppService));
            services.AddScoped(typeof(IPromotionStatusAppService), typeof(PromotionStatusAppService));
            
            
            
        }
        
        
        /// <summary>
        /// "Sys" covers setup entities such as goals, KPIs, competencies and evaluations. "App"
        /// covers appraisal workflow DTOs, with separate Add and Edit validators where a DTO has
        /// both forms.
        /// </summary>
        private static void AddPerformanceSystemValidator(IServiceCollection services)
        {
            //Sys
            services.AddTransient(typeof(IValidator<MeasureToolDto>), typeof(MeasureToolValidator));
            services.AddTransient(typeof(IValidator<CompanyGoalDto>), typeof(CompanyGoalValidator));
            services.AddTransient(typeof(IValidator<GoalTypeDto>), typeof(GoalTypeValidator));
            services.AddTransient(typeof(IValidator<ObjectiveDto>), typeof(ObjectiveValidator));
            services.AddTransient(typeof(IValidator<KPIElementDto>), typeof(KPIElementValidator));
            services.AddTransient(typeof(IValidator<CompetencyTypeDto>), typeof(CompetencyTypeValidator));
            services.AddTransient(typeof(IValidator<CompetencyElementDto>), typeof(CompetencyElementValidator));
            services.AddTransient(typeof(IValidator<EvaluationDto>), typeof(EvaluationValidator));
            services.AddTransient(typeof(IValidator<SubEvaluationDto>), typeof(SubEvaluationValidator));
            services.AddTransient(typeof(IValidator<EvaluationTrackDto>), typeof(EvaluationTrackValidator));
            //App
            services.AddTransient(typeof(IValidator<AppraisalSettingAddDto>), typeof(AppraisalSettingAddValidator));
            services.AddTransient(typeof(IValidator<AppraisalSettingViewEditDto>), typeof(AppraisalSettingViewEditValidator));
            services.AddTransient(typeof(IValidator<AppraisalSettingUserResponsibleDto>), typeof(AppraisalSettingUserResponsibleValidator));
            services.AddTransient(typeof(IValidator<AppraisalSettingEmployeeDto>), typeof(AppraisalSettingEmployeeValidator));
            
            services.AddTransient(typeof(IValidator<AppraisalSettingPeriodAddDto>), typeof(AppraisalSettingPeriodAddValidator));
            services.AddTransient(typeof(IValidator<AppraisalSettingPeriodEditDto>), typeof(AppraisalSettingPeriodEditValidator));

            services.AddTransient(typeof(IValidator<AppraisalGoalSettingAddDto>), typeof(AppraisalGoalSettingAddValidator));
            services.AddTransient(typeof(IValidator<AppraisalGoalSettingEditDto>), typeof(AppraisalGoalSettingEditValidator));
            services.AddTransient(typeof(IValidator<AppraisalGoalSettingResponsibleDto>), typeof(AppraisalGoalSettingResponsibleValidator));

            services.AddTransient(typeof(IValidator<AppraisalGoalObjectiveAddDto>), typeof(AppraisalGoalObjectiveAddValidator));
            services.AddTransient(typeof(IValidator<AppraisalGoalObjectiveEditDto>), typeof(AppraisalGoalObjectiveEditValidator));
            services.AddTransient(typeof(IValidator<AppraisalGoalObjectiveKPIDto>), typeof(AppraisalGoalObjectiveKPIValidator));

            services.AddTransient(typeof(IValidator<ApproveAppraisalObjectiveDetailDto>), typeof(ApproveAppraisalObjectiveDetailValidator));
            services.AddTransient(typeof(IValidator<ApproveAppraisalObjectiveSaveWeightDto>), typeof(ApproveAppraisalObjectiveSaveWeightValidator));
            services.AddTransient(typeof(IValidator<AppraisalGoalObjectiveForwardDto>), typeof(AppraisalGoalObjectiveForwardValidator));
            
            services.AddTransient(typeof(IValidator<AppraisalEmployeeKPIMasterAddDto>), typeof(AppraisalEmployeeKPIMasterAddValidator));
            services.AddTransient(typeof(IValidator<VerifyKPIWeightMasterAddDto>), typeof(VerifyKPIWeightMasterAddValidator));
            services.AddTransient(typeof(IValidator<CheckReferenceKPIAddDto>), typeof(CheckReferenceKPIAddValidator));
            
            services.AddTransient(typeof(IValidator<AppEmployeeEvaluationAddDto>), typeof(AppEmployeeEvaluationAddValidator));
            
            
            services.AddTransient(typeof(IValidator<CompetencySettingDto>), typeof(CompetencySettingValidator));
            services.AddTransient(typeof(IValidator<CompetencyTypeSettingDto>), typeof(CompetencyTypeSettingValidator));
            services.AddTransient(typeof(IValidator<CompetencyTypeSettingDetailDto>), typeof(CompetencyTypeSettingDetailValidator));
            services.AddTransient(typeof(IValidator<CompetencySettingAttendanceDto>), typeof(CompetencySettingAttendanceValidator));
            services.AddTransient(typeof(IValidator<CompetencyManagerEvaluationAddDto>), typeof(CompetencyManagerEvaluationAddValidator));
            
            services.AddTransient(typeof(IValidator<CompetencyManagerUserDto>), typeof(CompetencyManagerUserValidator));
            services.AddTransient(typeof(IValidator<CompetencyEvaluationMasterSaveDto>), typeof(CompetencyEvaluationMasterSaveValidator));
            
            

        }

        /// <summary>
        /// "Sys" and "App" group the app services the same way as their validators. Some of these
        /// services, such as IMonitorObjectiveKPIAppService, have no matching validator registered
        /// above.
        /// </summary>
        private static void AddPerformanceSystemppServices(IServiceCollection services)
        {
            //Sys
            services.AddScoped(typeof(IMeasureToolAppService), typeof(MeasureToolAppService));
            services.AddScoped(typeof(ICompanyGoalAppService), typeof(CompanyGoalAppService));
            services.AddScoped(typeof(IGoalTypeAppService),typeof(GoalTypeAppService));
            services.AddScoped(typeof(IObjectiveAppService),typeof(ObjectiveAppService));
            services.AddScoped(typeof(IKPIElementAppService),typeof(KPIElementAppService));
            services.AddScoped(typeof(ICompetencyTypeAppService),typeof(CompetencyTypeAppService));
            services.AddScoped(typeof(ICompetencyAppService),typeof(CompetencyAppService));
            services.AddScoped(typeof(ICompetencyElementAppService),typeof(CompetencyElementAppService));
            services.AddScoped(typeof(IEvaluationAppService),typeof(EvaluationAppService));
            services.AddScoped(typeof(ISubEvaluationAppService),typeof(SubEvaluationAppService));
            services.AddScoped(typeof(IEvaluationTrackAppService),typeof(EvaluationTrackAppService));
            
            //App
            
            services.AddScoped(typeof(IAppraisalSettingAppService),typeof(AppraisalSettingAppService));
            services.AddScoped(typeof(IAppraisalSettingPeriodAppService),typeof(AppraisalSettingPeriodAppService));
            services.AddScoped(typeof(IAppraisalGoalSettingAppService),typeof(AppraisalGoalSettingAppService));
            services.AddScoped(typeof(IAppraisalGoalObjectiveAppService),typeof(AppraisalGoalObjectiveAppService));
            services.AddScoped(typeof(IApproveAppraisalObjectiveAppService),typeof(ApproveAppraisalObjectiveAppService));
            
            services.AddScoped(typeof(IAppraisalEmployeeKPIAppService),typeof(AppraisalEmployeeKPIAppService));
            services.AddScoped(typeof(IMonitorObjectiveKPIAppService),typeof(MonitorObjectiveKPIAppService));
            services.AddScoped(typeof(ICheckReferenceKPIAppService),typeof(CheckReferenceKPIAppService));
            
            services.AddScoped(typeof(IAppEmployeeEvaluationAppService),typeof(AppEmployeeEvaluationAppService));
            
            services.AddScoped(typeof(ICompetencySettingAppService),typeof(CompetencySettingAppService));
            services.AddScoped(typeof(ICompetencyTypeSettingAppService),typeof(CompetencyTypeSettingAppService));
            services.AddScoped(typeof(ICompetencyTypeSettingDetailAppService),typeof(CompetencyTypeSettingDetailAppService));
            services.AddScoped(typeof(ICompetencySettingAttendanceAppService),typeof(CompetencySettingAttendanceAppService));
            services.AddScoped(typeof(ICompetencyManagerEvaluationAppService),typeof(CompetencyManagerEvaluationAppService));
            services.AddScoped(typeof(ICompetencySettingShowEmployeeAppService),typeof(CompetencySettingShowEmployeeAppService));
            
            services.AddScoped(typeof(IAppEmployeeCompetencyEvaluationAppService),typeof(AppEmployeeCompetencyEvaluationAppService));
            services.AddScoped(typeof(ICompetencyApprovalSignatureAppService),typeof(CompetencyApprovalSignatureAppService));
        }
    }
}
