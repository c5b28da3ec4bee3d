/*
 * Entity Framework Core context for the recruitment data, plus two helpers that run raw SQL on the
 * context's own connection. Each instance is configured in OnConfiguring with lazy-loading proxies
 * and ConnectionManager.BranchConnectionString, after any options passed to the constructor.
 * OnModelCreating maps tables the model reads but migrations must leave alone, then applies the
 * entity configuration classes found in this assembly. The nested OptionsBuild class, created once
 * in the static ops field, builds options from AppConfiguration's SqlConnectionString that can be
 * passed to the constructor.
 */
using DAL.Recruitment.Entities;
using Microsoft.Data.SqlClient;
using Microsoft.EntityFrameworkCore;
using System.Data;
using System.Dynamic;
using SqlServerStandIn;

namespace DAL.Recruitment.ApplicationContext;

public class RecruitmentContext : DbContext
{
    /// <summary>
    /// Created during type initialization, so AppConfiguration is read once and the resulting
    /// DbOptions are shared by every caller that uses ops.
    /// </summary>
    public static OptionsBuild ops = new OptionsBuild();

    /// <summary>
    /// Options given here are applied first; OnConfiguring then runs on the same builder, so its
    /// settings are added to these for every instance.
    /// </summary>
    public RecruitmentContext(DbContextOptions<RecruitmentContext> options) : base(options)
    {
    }

    protected override void OnConfiguring(DbContextOptionsBuilder optionsBuilder)
    {
        base.OnConfiguring(optionsBuilder);
         // Lazy-loading proxies load navigation properties on first access, which needs virtual
         // navigations on non-sealed entity classes; the branch connection string is read when
         // each instance is configured, not once for the type.
         optionsBuilder.UseLazyLoadingProxies().UseDatabase(ConnectionManager.BranchConnectionString);
    }


    /// <summary>
    /// EF Core builds this model once per context type and caches it, so changes here take effect
    /// only after the process restarts.
    /// </summary>
    protected override void OnModelCreating(ModelBuilder modelBuilder)
    {
        // Exclude Global schema tables (managed in Global database)
        modelBuilder.Entity<SharedKernel.Global.Entities.SystemMenu>().ToTable("SystemMenu", t => t.ExcludeFromMigrations());
        modelBuilder.Entity<SharedKernel.Global.Entities.SecurityUser>().ToTable("SecurityUser", t => t.ExcludeFromMigrations());
        modelBuilder.Entity<SharedKernel.Global.Entities.SecurityGroup>().ToTable("SecurityGroup", t => t.ExcludeFromMigrations());
        modelBuilder.Entity<SecUserGeneralType>().ToTable("SecUserGeneralType", t => t.ExcludeFromMigrations());

        // Employees is mapped under its plural table name and, like the tables above, is queried
        // but never created or altered by migrations.
        modelBuilder.Entity<Employee>().ToTable("Employees", t => t.ExcludeFromMigrations());

        modelBuilder.Entity<Notification>().ToTable("Notification", t => t.ExcludeFromMigrations());
        modelBuilder.Entity<NotificationUser>().ToTable("NotificationUser", t => t.ExcludeFromMigrations());

        modelBuilder.Entity<AppModule>().ToTable("AppModule", t => t.ExcludeFromMigrations());

        // The four email template tables are excluded the same way; EmailTemplate and
        // EmailTemplateLevel also have DbSets below.
        modelBuilder.Entity<EmailTemplateType>().ToTable("EmailTemplateType", t => t.ExcludeFromMigrations());
        modelBuilder.Entity<Level>().ToTable("Level", t => t.ExcludeFromMigrations());
        modelBuilder.Entity<EmailTemplate>().ToTable("EmailTemplate", t => t.ExcludeFromMigrations());
        modelBuilder.Entity<EmailTemplateLevel>().ToTable("EmailTemplateLevel", t => t.ExcludeFromMigrations());

        modelBuilder.Entity<SurveyType>().ToTable("SurveyType", t => t.ExcludeFromMigrations());
        // Ignore leaves Audit unmapped, so it is neither loaded from nor written to the SurveyType
        // table.
        modelBuilder.Entity<SurveyType>().Ignore(e => e.Audit);
        modelBuilder.Entity<SurveyCategory>().ToTable("SurveyCategory", t => t.ExcludeFromMigrations());
        modelBuilder.Entity<SurveyCategory>().Ignore(e => e.Audit);
        // Applied last, so a configuration class in this assembly that sets the same facet of an
        // entity overrides the mapping above.
        modelBuilder.ApplyConfigurationsFromAssembly(typeof(RecruitmentContext).Assembly);
    }


    #region Survey
    public DbSet<QuestionTemplateSurveyType> QuestionTemplateSurveyTypes { get; set; }
    public DbSet<QuestionTemplateSurveyCategory> QuestionTemplateSurveyCategories { get; set; }
    /// <summary>
    /// Both sets read the migration-excluded tables configured above, without their Audit property.
    /// </summary>
    public DbSet<SurveyType> SurveyTypes { get; set; }
    public DbSet<SurveyCategory> SurveyCategories { get; set; }
    #endregion

    #region Owner
    //Security
    public DbSet<SharedKernel.Global.Entities.SecurityUser> SecurityUser { get; set; }
    /// <summary>
    /// These map to tables excluded from migrations, so queries need them to exist already in the
    /// connected database.
    /// </summary>
    public DbSet<SharedKernel.Global.Entities.SecurityGroup> SecurityGroup { get; set; }
    public DbSet<SecUserGeneralType> SecUserGeneralType { get; set; }
    public DbSet<SharedKernel.Global.Entities.SystemMenu> SystemMenu { get; set; }

    #endregion

    public DbSet<Employee> Employees { get; set; }
    //Rec_CompanySize
    public DbSet<CompanySize> Rec_CompanySizes { get; set; }
    //Rec_CompanyDomain
    public DbSet<CompanyDomain> Rec_CompanyDomains { get; set; }
    //Rec_Endorsement
    public DbSet<RecEndorsement> Endorsements { get; set; }
    //Rec_EvaluationParameter
    public DbSet<EvaluationParameter> Rec_EvaluationParameters { get; set; }
    //Rec_ParameterType
    public DbSet<ParameterType> ParameterTypes { get; set; }
    //Rec_JobCategory
    public DbSet<JobCategory> JobCategories { get; set; }
    //Rec_JobOfferParameter
    public DbSet<JobOfferParameter> JobOfferParameters { get; set; }
    //Rec_JobOfferParameterGroup
    public DbSet<JobOfferParameterGroup> JobOfferParameterGroups { get; set; }
    //Rec_JobOfferDetails
    public DbSet<JobOfferDetail> JobOfferDetails { get; set; }
    //Rec_JobRole
    public DbSet<JobRole> JobRoles { get; set; }
    //Rec_JobType
    public DbSet<JobType> JobTypes { get; set; }
    //Rec_JobOffer
    public DbSet<JobOffer> JobOffers { get; set; }
    //Rec_RecruitRequiredFiles
    public DbSet<RecruitRequiredFiles> Rec_RecruitRequiredFiles { get; set; }
    //Rec_WorkSite
    public DbSet<WorkSite> WorkSites { get; set; }
    public DbSet<City> Cities { get; set; }
    public DbSet<Country> Countries { get; set; }
    //Rec_ReasonsRejectHirings
    public DbSet<ReasonsRejectHiring> Rec_ReasonsRejectHirings { get; set; }
    //Rec_HirinigDetails
    public DbSet<HirinigDetails> HirinigDetails { get; set; }
    //Rec_HirinigRequiredFiles
    public DbSet<HirinigRequiredFiles> HirinigRequiredFiles { get; set; }
    //Rec_Location
    public DbSet<Location> Locations { get; set; }
    //Rec_VisaStatus
    public DbSet<VisaStatus> VisaSituations { get; set; }
    //Rec_PersonalInterviewStage
    public DbSet<PersonalInterviewStages> Rec_PersonalInterviewStages { get; set; }
    //Rec_JobApplyingStage
    public DbSet<JobApplyingStages> JobApplyingStages { get; set; }
    //Rec_InterviewSchedule
    public DbSet<InterviewSchedule> InterviewSchedules { get; set; }
    //Rec_ForeignerJobStage
    public DbSet<ForeignerJobStage> ForeignerJobStages { get; set; }
    //Rec_Position
    public DbSet<Position> Positions { get; set; }
    //Rec_Contract
    public DbSet<Contract> Contracts { get; set; }
    //Rec_RecruitJob
    public DbSet<RecruitJob> RecruitJobs { get; set; }
    //Rec_Military
    public DbSet<Military> Militaries { get; set; }
    //Rec_QuestionTemplate
    public DbSet<QuestionTemplate> Rec_QuestionTemplates { get; set; }
    //Rec_Nationality
    public DbSet<Nationality> Nationalities { get; set; }
    //Rec_RecruitEmployee
    public DbSet<RecruitEmployee> RecruitEmployees { get; set; }
    //Rec_RecruitEmployeeExperiance
    public DbSet<RecruitEmployeeExperiance> RecruitEmployeeExperiances { get; set; }
    //Rec_MaritalStatus
    public DbSet<MaritalStatus> MaritalStatuses { get; set; }
    //Rec_ForeignerUser
    public DbSet<ForeignerUser> ForeignerUsers { get; set; }
    //Rec_ApplyForJob
    public DbSet<ApplyForJob> ApplyForJobs { get; set; }
    //Rec_EducationStatu
    public DbSet<EducationStatus> EducationStatus { get; set; }
    //Rec_EvaluationInterviewStage
    public DbSet<EvaluationInterviewStage> EvaluationInterviewStages { get; set; }
    //Rec_JobApplyingStageDetail
    public DbSet<JobApplyingStageDetail> JobApplyingStageDetails { get; set; }
    //Rec_JobApplyingStageEvaluation
    public DbSet<JobApplyingStageEvaluation> JobApplyingStageEvaluations { get; set; }
    //Rec_JobApplyingStageFiles
    public DbSet<JobApplyingStageFiles> JobApplyingStageFiles { get; set; }
    //Rec_RecruitClosedAnswer
    public DbSet<RecruitClosedAnswer> RecruitClosedAnswers { get; set; }
    //Rec_RatingAnswer
    public DbSet<RatingAnswer> RatingAnswers { get; set; }
    //Rec_RecruitRatingAnswer
    public DbSet<RecruitRatingAnswer> RecruitRatingAnswers { get; set; }
    //Rec_RecruitDateRangeAnswer
    public DbSet<RecruitDateRangeAnswer> RecruitDateRangeAnswers { get; set; }
    //Rec_RecruitJobAnswer
    public DbSet<RecruitJobAnswer> RecruitJobAnswers { get; set; }
    //Rec_RecruitJobCountry
    public DbSet<RecruitJobCountry> RecruitJobCountrys { get; set; }
    //Rec_RecruitJobEducations
    public DbSet<RecruitJobEducations> RecruitJobEducationss { get; set; }
    //Rec_RecruitJobOfferParameter
    public DbSet<RecruitJobOfferParameter> RecruitJobOfferParameters { get; set; }
    //Rec_RecruitJobBranch
    public DbSet<RecruitJobBranch> RecruitJobBranchs { get; set; }
    //Rec_RecruitJobOnlineColumn
    public DbSet<RecruitJobOnlineColumn> RecruitJobOnlineColumns { get; set; }
    //Rec_PositionCourse
    public DbSet<PositionCourse> PositionCourses { get; set; }
    //Rec_RecruitJobQuestion
    public DbSet<RecruitJobQuestion> RecruitJobQuestions { get; set; }
    //Rec_RecruitJobStages
    public DbSet<RecruitJobStages> RecruitJobStagess { get; set; }
    //Rec_RecruitMultiChoiceAnswer
    public DbSet<RecruitMultiChoiceAnswer> RecruitMultiChoiceAnswers { get; set; }
    //Rec_RecruitNumRangeAnswer
    public DbSet<RecruitNumRangeAnswer> RecruitNumRangeAnswers { get; set; }
    //Rec_ShowOnlineRecruitColumn
    public DbSet<ShowOnlineRecruitColumn> ShowOnlineRecruitColumns { get; set; }
    //Rec_RecruitJobNationalities
    public DbSet<RecruitJobNationalities> RecruitJobNationalitiess { get; set; }
    //Rec_Grade
    public DbSet<Grade> Grades { get; set; }
    //Rec_RecruitEmployeeCertificate
    public DbSet<RecruitEmployeeCertificate> RecruitEmployeeCertificates { get; set; }
    //Rec_RecruitEmployeeContacts
    public DbSet<RecruitEmployeeContact> RecruitEmployeeContacts { get; set; }
    //Rec_RecruitEmployeeReference
    public DbSet<RecruitEmployeeReference> RecruitEmployeeReferences { get; set; }
    //Rec_RecruitEmployeeSkills
    public DbSet<RecruitEmployeeSkill> RecruitEmployeeSkills { get; set; }
    //Rec_RecruitEmployeeTraining
    public DbSet<RecruitEmployeeTraining> RecruitEmployeeTrainings { get; set; }
    //Rec_RecruitEmployeeUndeclaredPosition
    public DbSet<RecruitEmployeeUndeclaredPosition> RecruitEmployeeUndeclaredPositions { get; set; }
    //Rec_RecruitEmployeeEducations
    public DbSet<RecruitEmployeeEducation> RecruitEmployeeEducations { get; set; }
    //Rec_EvaluationParameterChoice
    public DbSet<EvaluationParameterChoice> EvaluationParameterChoices { get; set; }
    //Rec_ClosedAnswer
    public DbSet<ClosedAnswer> Rec_ClosedAnswers { get; set; }
    //Rec_DateRangeAnswer
    public DbSet<DateRangeAnswer> Rec_DateRangeAnswers { get; set; }
    //Rec_MultiChoiceAnswer
    public DbSet<MultiChoiceAnswer> Rec_MultiChoiceAnswers { get; set; }
    //Rec_NumRangeAnswer
    public DbSet<NumRangeAnswer> NumRangeAnswers { get; set; }
    //Rec_QuestionType
    public DbSet<QuestionType> Rec_QuestionTypes { get; set; }
    //Rec_TermsAndConditions
    public DbSet<TermAndCondition> TermsAndConditions { get; set; }
    //Rec_QuestionTemplatePosition
    public DbSet<QuestionTemplatePositions> Rec_QuestionTemplatePositions { get; set; }
    //Rec_RecruitRankingAnswer
    public DbSet<RecruitRankingAnswer> Rec_RecruitRankingAnswers { get; set; }
    //Rec_RankingAnswer
    public DbSet<RankingAnswer> Rec_RankingAnswers { get; set; }
    //Rec_ContactType
    public DbSet<ContactType> ContactTypes { get; set; }
    //Rec_ForeignerAuditAction
    public DbSet<ForeignerAuditAction> ForeignerAuditActions { get; set; }
    //Rec_SkillLevel
    public DbSet<SkillLevel> SkillLevels { get; set; }
    //Rec_EmailTemplateLevel
    public DbSet<EmailTemplateLevel> EmailTemplateLevels { get; set; }
    //Rec_EmailTemplate
    public DbSet<EmailTemplate> EmailTemplates { get; set; }
    //Rec_Notification
    public virtual DbSet<Notification> Notifications { get; set; }
    //Rec_NotificationUser
    public virtual DbSet<NotificationUser> NotificationUsers { get; set; }

    /// <summary>
    /// Runs commandText and yields one ExpandoObject per row keyed by column name, so callers read
    /// values as dynamic members such as row.Name. Being an iterator, it does nothing until
    /// enumerated; the reader and command are disposed when enumeration ends or the enumerator is
    /// disposed, so foreach or ToList releases them. Only the first result set is read.
    /// </summary>
    public IEnumerable<dynamic> GetDynamicResult(string commandText, params SqlParameter[] parameters)
    {
        // The context owns this connection, so it is not disposed here.
        var connection = this.Database.GetDbConnection();
        // Opened only when needed and left open after the rows are read.
        if (connection.State != ConnectionState.Open)
            connection.Open();

        using (var command = connection.CreateCommand())
        {

            // Sent as given; values reach the server only through the parameters added below.
            command.CommandText = commandText;
            command.Connection = connection;

            // parameters is null only when a caller passes null explicitly; null?.Length > 0
            // evaluates to false, so that case, like an empty array, adds nothing.
            if (parameters?.Length > 0)
                foreach (var sqlParameter in parameters)
                    command.Parameters.Add(sqlParameter);

            using (var result = command.ExecuteReader())
            {
                var col_names = new List<string>();
                // With no rows the loop is skipped and the sequence is empty, never null.
                if (result.HasRows)
                {
                    // VisibleFieldCount skips hidden fields, so only columns the query returns
                    // become members.
                    for (int i = 0; i < result.VisibleFieldCount; i++)
                    {
                        // Names are collected once; two columns with the same name, such as a.Id
                        // and b.Id, make Add below throw on the first row.
                        col_names.Add(result.GetName(i));
                    }
                    while (result.Read())
                    {
                        IDictionary<string, object> expandoObject = new ExpandoObject();
                        foreach (var col_name in col_names)
                        {
                            // SQL NULL arrives as DBNull.Value rather than null, so callers must
                            // compare against DBNull.
                            expandoObject.Add(col_name, result[col_name]);
                        }
                        // Each row gets its own object and nothing is buffered, so rows are read
                        // from the server only as the caller advances.
                        yield return expandoObject;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Returns the first column of the first row, null when the query returns no rows, or
    /// DBNull.Value when that cell is NULL.
    /// </summary>
    public object GetSqlQueryScalar(string query)
    {
        var ss = Database.GetDbConnection().CreateCommand();
        ss.CommandText = query;
        // Must run before ExecuteScalar; opening through Database keeps EF's connection state in
        // step, and an already open connection is left as is.
        this.Database.OpenConnection();
        return ss.ExecuteScalar();
    }

    /// <summary>
    /// Builds options from AppConfiguration's SqlConnectionString without a DI container. A context
    /// created with them still runs OnConfiguring, which adds the branch connection string and
    /// lazy-loading proxies on top.
    /// </summary>
    public class OptionsBuild
    {
        public OptionsBuild()
        {
            this.Setting = new AppConfiguration();
            this.OpsBuilder = new DbContextOptionsBuilder<RecruitmentContext>();
            this.OpsBuilder.UseDatabase(Setting.SqlConnectionString);
            // Options is an immutable snapshot, so changes made later through OpsBuilder do not
            // reach DbOptions.
            this.DbOptions = OpsBuilder.Options;
        }

        public DbContextOptionsBuilder<RecruitmentContext> OpsBuilder { get; set; }
        public DbContextOptions<RecruitmentContext> DbOptions { get; set; }

        private AppConfiguration Setting { get; set; }
    }
}
