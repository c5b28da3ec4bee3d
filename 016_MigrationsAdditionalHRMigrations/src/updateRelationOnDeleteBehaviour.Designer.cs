using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Update;

#nullable disable

namespace Migrations.AdditionalHR.Migrations
{
    /// <inheritdoc />
    public partial class updateRelationOnDeleteBehaviour : Migration
    {
        /// <inheritdoc />
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
#pragma warning disable 612, 618
            // This annotation records the EF Core version that produced the snapshot.
            // MaxIdentifierLength 128 is SQL Server's identifier limit, so EF shortens generated
            // names longer than that.
            modelBuilder
                .HasAnnotation("ProductVersion", "9.0.9")
                .HasAnnotation("Relational:MaxIdentifierLength", 128);

            // This applies identity columns as the default key generation across the model. Keys
            // that must be caller-assigned, such as Employees or Levels, simply don't call
            // UseIdentityColumn.
            SqlServerModelBuilderExtensions.UseIdentityColumns(modelBuilder);

            modelBuilder.Entity("DAL.AdditionalHR.Entities.EmailTemplate", b =>
                {
                    // This is an identity key. The database assigns it on insert, and any value
                    // set before SaveChanges is ignored.
                    b.Property<int>("EmailTemplateCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("EmailTemplateCode"));

                    b.Property<string>("Arabic_Name")
                        .IsRequired()
                        .HasMaxLength(150)
                        .HasColumnType("nvarchar(150)");

                    // HasMaxLength(2147483647) together with nvarchar(max) is how an unbounded
                    // length is described. Only the column type matters to SQL Server.
                    b.Property<string>("Body")
                        .IsRequired()
                        .HasMaxLength(2147483647)
                        .HasColumnType("nvarchar(max)");

                    b.Property<int>("EmailTemplateTypeCode")
                        .HasColumnType("int");

                    b.Property<byte?>("GeneralTypeCode")
                        .HasColumnType("tinyint");

                    b.Property<bool>("IsDefault")
                        .HasColumnType("bit");

                    b.Property<int?>("JobTypeCode")
                        .HasColumnType("int");

                    b.Property<string>("MessageTemplate")
                        .IsRequired()
                        .HasColumnType("nvarchar(max)");

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasMaxLength(150)
                        .HasColumnType("nvarchar(150)");

                    b.Property<string>("Subject")
                        .IsRequired()
                        .HasMaxLength(150)
                        .HasColumnType("nvarchar(150)");

                    b.Property<int?>("SubjectAppendCode")
                        .HasColumnType("int");

                    // HasIndex on EmailTemplateTypeCode supports the required FK to
                    // EmailTemplateType and lookups of templates by type.
                    b.HasKey("EmailTemplateCode");

                    b.HasIndex("EmailTemplateTypeCode");

                    // The table is in dbo explicitly and excluded from migrations. EF reads and
                    // writes the existing table but never creates, alters or drops it.
                    RelationalEntityTypeBuilderExtensions.ToTable(b, "EmailTemplate", "dbo", t =>
                        {
                            // ExcludeFromMigrations keeps this shared table out of every
                            // migration's Up and Down. Schema changes to it must be made outside
                            // this migration set.
                            t.ExcludeFromMigrations();
                        });
                });

            modelBuilder.Entity("DAL.AdditionalHR.Entities.EmailTemplateType", b =>
                {
                    b.Property<int>("EmailTemplateTypeCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("EmailTemplateTypeCode"));

                    b.Property<int>("AppModuleCode")
                        .HasColumnType("int");

                    b.Property<string>("Arabic_Name")
                        .IsRequired()
                        .HasColumnType("nvarchar(max)");

                    b.Property<bool>("HaveUserAccount")
                        .HasColumnType("bit");

                    b.Property<bool>("IsEditable")
                        .HasColumnType("bit");

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasColumnType("nvarchar(max)");

                    b.Property<int?>("RequestTypeCode")
                        .HasColumnType("int");

                    b.HasKey("EmailTemplateTypeCode");

                    // There is no schema argument, so the model's default schema (dbo on SQL
                    // Server) is used. The table is excluded from migrations.
                    RelationalEntityTypeBuilderExtensions.ToTable(b, "EmailTemplateType", t =>
                        {
                            t.ExcludeFromMigrations();
                        });
                });

            // Every string filter column is required (non-null). An empty selection must be saved
            // as an empty string, not null, or the insert fails. The From and To date, level and
            // location bounds are nullable, so those ranges may be open-ended.
            modelBuilder.Entity("DAL.AdditionalHR.Entities.EmployeeRuleFilter", b =>
                {
                    b.Property<int>("EmployeeRuleFilterId")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("EmployeeRuleFilterId"));

                    b.Property<string>("Arabic_Name")
                        .IsRequired()
                        .HasColumnType("nvarchar(max)");

                    // This is a plural "Codes" column in nvarchar(max) holding more than one code
                    // as text. The database applies no FK and no format check to it.
                    b.Property<string>("DepartmentCodes")
                        .IsRequired()
                        .HasColumnType("nvarchar(max)");

                    b.Property<string>("DivisionCodes")
                        .IsRequired()
                        .HasColumnType("nvarchar(max)");

                    b.Property<string>("EmployeeFilter")
                        .IsRequired()
                        .HasColumnType("nvarchar(max)");

                    // The From and To date pairs are independent nullable columns. No database
                    // rule forces From to be on or before To.
                    b.Property<DateTime?>("FromContractDate")
                        .HasColumnType("datetime2");

                    b.Property<DateTime?>("FromContractExpireDate")
                        .HasColumnType("datetime2");

                    b.Property<string>("FromDepartmentCode")
                        .IsRequired()
                        .HasColumnType("nvarchar(max)");

                    b.Property<string>("FromDivisionCode")
                        .IsRequired()
                        .HasColumnType("nvarchar(max)");

                    b.Property<DateTime?>("FromHiringDate")
                        .HasColumnType("datetime2");

                    // This is a tinyint, matching the byte keys of Levels and Locations. Values
                    // run from 0 to 255.
                    b.Property<byte?>("FromLevelCode")
                        .HasColumnType("tinyint");

                    b.Property<byte?>("FromLocationCode")
                        .HasColumnType("tinyint");

                    b.Property<string>("FromPositionCode")
                        .IsRequired()
                        .HasColumnType("nvarchar(max)");

                    b.Property<DateTime?>("FromProbationDate")
                        .HasColumnType("datetime2");

                    b.Property<string>("FromSectionCode")
                        .IsRequired()
                        .HasColumnType("nvarchar(max)");

                    b.Property<bool>("IsActive")
                        .HasColumnType("bit");

                    b.Property<string>("LevelCodes")
                        .IsRequired()
                        .HasColumnType("nvarchar(max)");

                    b.Property<string>("LocationCodes")
                        .IsRequired()
                        .HasColumnType("nvarchar(max)");

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasColumnType("nvarchar(max)");

                    b.Property<string>("PositionCodes")
                        .IsRequired()
                        .HasColumnType("nvarchar(max)");

                    b.Property<int?>("SalaryPayWayCode")
                        .HasColumnType("int");

                    b.Property<string>("SectionCodes")
                        .IsRequired()
                        .HasColumnType("nvarchar(max)");

                    b.Property<string>("SecurityGroupCodes")
                        .IsRequired()
                        .HasColumnType("nvarchar(max)");

                    b.Property<DateTime?>("ToContractDate")
                        .HasColumnType("datetime2");

                    b.Property<DateTime?>("ToContractExpireDate")
                        .HasColumnType("datetime2");

                    b.Property<string>("ToDepartmentCode")
                        .IsRequired()
                        .HasColumnType("nvarchar(max)");

                    b.Property<string>("ToDivisionCode")
                        .IsRequired()
                        .HasColumnType("nvarchar(max)");

                    b.Property<DateTime?>("ToHiringDate")
                        .HasColumnType("datetime2");

                    b.Property<byte?>("ToLevelCode")
                        .HasColumnType("tinyint");

                    b.Property<byte?>("ToLocationCode")
                        .HasColumnType("tinyint");

                    b.Property<string>("ToPositionCode")
                        .IsRequired()
                        .HasColumnType("nvarchar(max)");

                    b.Property<DateTime?>("ToProbationDate")
                        .HasColumnType("datetime2");

                    b.Property<string>("ToSectionCode")
                        .IsRequired()
                        .HasColumnType("nvarchar(max)");

                    // This is an identity key, referenced by Survey.EmployeeRuleFilterId with
                    // Restrict. A filter in use by a survey can't be deleted.
                    b.HasKey("EmployeeRuleFilterId");

                    RelationalEntityTypeBuilderExtensions.ToTable(b, "EmployeeRuleFilter", t =>
                        {
                            t.ExcludeFromMigrations();
                        });
                });

            // These answers hang off QuestionTemplate through a required FK. There is an index on
            // QuestionTemplateCode for the join and the FK check.
            modelBuilder.Entity("DAL.AdditionalHR.Entities.MultiChoiceAnswer", b =>
                {
                    b.Property<int>("MultiChoiceAnswerCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("MultiChoiceAnswerCode"));

                    b.Property<string>("AnswerDescription")
                        .IsRequired()
                        .HasColumnType("nvarchar(max)");

                    b.Property<string>("AnswerDescription_Arabic")
                        .IsRequired()
                        .HasColumnType("nvarchar(max)");

                    b.Property<bool>("IsTrue")
                        .HasColumnType("bit");

                    b.Property<int>("QuestionTemplateCode")
                        .HasColumnType("int");

                    b.HasKey("MultiChoiceAnswerCode");

                    b.HasIndex("QuestionTemplateCode");

                    RelationalEntityTypeBuilderExtensions.ToTable(b, "Rec_MultiChoiceAnswer", "dbo", t =>
                        {
                            t.ExcludeFromMigrations();
                        });
                });

            // The Notification table is excluded from migrations. Recipients are in
            // NotificationUser, linked by NotificationCode.
            modelBuilder.Entity("DAL.AdditionalHR.Entities.Notification", b =>
                {
                    b.Property<int>("NotificationCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("NotificationCode"));

                    b.Property<string>("Body")
                        .IsRequired()
                        .HasColumnType("nvarchar(max)");

                    b.Property<int>("CreatedBy")
                        .HasColumnType("int");

                    // This is a datetime, not datetime2, so values are rounded to SQL Server
                    // datetime precision and must fall within that type's range.
                    b.Property<DateTime>("CreationDate")
                        .HasColumnType("datetime");

                    b.Property<int?>("EntityCode")
                        .HasColumnType("int");

                    b.Property<int>("NotificationTypeCode")
                        .HasColumnType("int");

                    b.Property<string>("NotificationUrl")
                        .IsRequired()
                        .HasColumnType("nvarchar(max)");

                    b.Property<string>("Subject")
                        .IsRequired()
                        .HasColumnType("nvarchar(max)");

                    b.HasKey("NotificationCode");

                    RelationalEntityTypeBuilderExtensions.ToTable(b, "Notification", t =>
                        {
                            t.ExcludeFromMigrations();
                        });
                });

            // There is one row per recipient user of a notification. Nothing in this model stops
            // duplicate (NotificationCode, UserCode) pairs.
            modelBuilder.Entity("DAL.AdditionalHR.Entities.NotificationUser", b =>
                {
                    b.Property<int>("NotificationUserCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("NotificationUserCode"));

                    b.Property<bool>("ActionTaken")
                        .HasColumnType("bit");

                    b.Property<bool>("IsOpened")
                        .HasColumnType("bit");

                    b.Property<bool>("IsReaded")
                        .HasColumnType("bit");

                    b.Property<int>("NotificationCode")
                        .HasColumnType("int");

                    b.Property<DateTime?>("ReadingDate")
                        .HasColumnType("datetime2");

                    b.Property<int>("UserCode")
                        .HasColumnType("int");

                    b.HasKey("NotificationUserCode");

                    b.HasIndex("NotificationCode");

                    RelationalEntityTypeBuilderExtensions.ToTable(b, "NotificationUser", t =>
                        {
                            t.ExcludeFromMigrations();
                        });
                });

            // Rec_QuestionTemplate also holds the owned Audit columns configured further down. The
            // insert sends both the template and audit values as one row.
            modelBuilder.Entity("DAL.AdditionalHR.Entities.QuestionTemplate", b =>
                {
                    b.Property<int>("QuestionTemplateCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("QuestionTemplateCode"));

                    // IsActive has store default 1 and ValueGeneratedOnAdd. With a non-nullable
                    // bool, a new template saved with IsActive = false sends no value, and SQL
                    // Server stores 1. A template can only be made inactive by a later update.
                    b.Property<bool>("IsActive")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("bit")
                        .HasDefaultValueSql("((1))");

                    // This is a plain bool with no default. False is stored as given.
                    b.Property<bool>("IsDefaultForNewJob")
                        .HasColumnType("bit");

                    b.Property<string>("QuestionDescription")
                        .IsRequired()
                        .HasMaxLength(250)
                        .HasColumnType("nvarchar(250)");

                    b.Property<string>("QuestionDescription_Arabic")
                        .IsRequired()
                        .HasMaxLength(250)
                        .HasColumnType("nvarchar(250)");

                    // This is a nullable grade. Questions without a grade store null.
                    b.Property<int?>("QuestionGrade")
                        .HasColumnType("int");

                    b.Property<int>("QuestionKind")
                        .HasColumnType("int");

                    b.Property<int>("QuestionTypeCode")
                        .HasColumnType("int");

                    b.Property<int?>("SystemMenuCode")
                        .HasColumnType("int");

                    b.HasKey("QuestionTemplateCode");

                    // The index on QuestionTypeCode backs the required FK to Rec_QuestionType.
                    b.HasIndex("QuestionTypeCode");

                    RelationalEntityTypeBuilderExtensions.ToTable(b, "Rec_QuestionTemplate", t =>
                        {
                            t.ExcludeFromMigrations();
                        });
                });

            modelBuilder.Entity("DAL.AdditionalHR.Entities.QuestionType", b =>
                {
                    b.Property<int>("QuestionTypeCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("QuestionTypeCode"));

                    b.Property<string>("Arabic_Name")
                        .IsRequired()
                        .HasMaxLength(100)
                        .HasColumnType("nvarchar(100)");

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasMaxLength(100)
                        .HasColumnType("nvarchar(100)");

                    b.HasKey("QuestionTypeCode");

                    RelationalEntityTypeBuilderExtensions.ToTable(b, "Rec_QuestionType", "dbo", t =>
                        {
                            t.ExcludeFromMigrations();
                        });
                });

            modelBuilder.Entity("DAL.AdditionalHR.Entities.RatingAnswer", b =>
                {
                    b.Property<int>("RatingAnswerCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("RatingAnswerCode"));

                    b.Property<int>("QuestionTemplateCode")
                        .HasColumnType("int");

                    b.Property<int>("RatingNumber")
                        .HasColumnType("int");

                    b.Property<string>("RatingSymbolIcon")
                        .IsRequired()
                        .HasMaxLength(150)
                        .HasColumnType("nvarchar(150)");

                    b.HasKey("RatingAnswerCode");

                    b.HasIndex("QuestionTemplateCode");

                    RelationalEntityTypeBuilderExtensions.ToTable(b, "Rec_RatingAnswer", "dbo", t =>
                        {
                            t.ExcludeFromMigrations();
                        });
                });

            // EmployeeSurvey links one employee to one survey. It is in the Survey schema and is
            // created and altered by these migrations, unlike the dbo tables.
            modelBuilder.Entity("DAL.AdditionalHR.Entities.Survey.EmployeeSurvey", b =>
                {
                    b.Property<int>("EmployeeSurveyCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("EmployeeSurveyCode"));

                    b.Property<int>("EmployeeCode")
                        .HasColumnType("int");

                    b.Property<int>("SurveyCode")
                        .HasColumnType("int");

                    b.HasKey("EmployeeSurveyCode");

                    // There is no unique index on (EmployeeCode, SurveyCode), so the database
                    // doesn't prevent assigning the same survey to an employee twice.
                    b.HasIndex("EmployeeCode");

                    b.HasIndex("SurveyCode");

                    // There is no ExcludeFromMigrations. This table is owned by this migration
                    // set, and the Restrict FKs below are created on it.
                    RelationalEntityTypeBuilderExtensions.ToTable(b, "EmployeeSurvey", "Survey");
                });

            // This table stores an employee's answer per question. The graded, free-text and
            // true/false answer columns are all nullable, so only the column that fits the
            // question kind needs a value.
            modelBuilder.Entity("DAL.AdditionalHR.Entities.Survey.EmployeeSurveyQuestionAnswer", b =>
                {
                    b.Property<int>("EmployeeSurveyQuestionAnswerCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("EmployeeSurveyQuestionAnswerCode"));

                    b.Property<int?>("AnswerGrade")
                        .HasColumnType("int");

                    // This is optional, with at most 500 characters. Longer text fails on insert
                    // with a truncation error.
                    b.Property<string>("AnswerText")
                        .HasMaxLength(500)
                        .HasColumnType("nvarchar(500)");

                    b.Property<int>("EmployeeSurveyCode")
                        .HasColumnType("int");

                    // bool? leaves "not answered" (null) distinct from false.
                    b.Property<bool?>("IsTrue")
                        .HasColumnType("bit");

                    b.Property<int>("QuestionTemplateCode")
                        .HasColumnType("int");

                    b.Property<int?>("SurveyCategoryCode")
                        .HasColumnType("int");

                    b.Property<int>("SurveyCode")
                        .HasColumnType("int");

                    // The separate indexes on all four FK columns back the Restrict checks.
                    // Deleting a parent has to find any referencing answers.
                    b.HasKey("EmployeeSurveyQuestionAnswerCode");

                    b.HasIndex("EmployeeSurveyCode");

                    b.HasIndex("QuestionTemplateCode");

                    b.HasIndex("SurveyCategoryCode");

                    b.HasIndex("SurveyCode");

                    RelationalEntityTypeBuilderExtensions.ToTable(b, "EmployeeSurveyQuestionAnswer", "Survey");
                });

            // This is a composite key with SurveyCategoryCode first. The extra index on
            // QuestionTemplateCode lets lookups by template alone avoid a full scan. A pair can
            // appear only once.
            modelBuilder.Entity("DAL.AdditionalHR.Entities.Survey.QuestionTemplateSurveyCategory", b =>
                {
                    b.Property<int>("SurveyCategoryCode")
                        .HasColumnType("int");

                    b.Property<int>("QuestionTemplateCode")
                        .HasColumnType("int");

                    // The key order matters. It puts SurveyCategoryCode as the leading column of
                    // the clustered key, so queries filtered by category use this index directly.
                    b.HasKey("SurveyCategoryCode", "QuestionTemplateCode");

                    b.HasIndex("QuestionTemplateCode");

                    RelationalEntityTypeBuilderExtensions.ToTable(b, "QuestionTemplateSurveyCategory", t =>
                        {
                            t.ExcludeFromMigrations();
                        });
                });

            // This is a composite key (SurveyTypeCode, QuestionTemplateCode), so each pair appears
            // once. It is excluded from migrations, so the schema is maintained elsewhere.
            modelBuilder.Entity("DAL.AdditionalHR.Entities.Survey.QuestionTemplateSurveyType", b =>
                {
                    b.Property<int>("SurveyTypeCode")
                        .HasColumnType("int");

                    b.Property<int>("QuestionTemplateCode")
                        .HasColumnType("int");

                    b.HasKey("SurveyTypeCode", "QuestionTemplateCode");

                    b.HasIndex("QuestionTemplateCode");

                    RelationalEntityTypeBuilderExtensions.ToTable(b, "QuestionTemplateSurveyType", t =>
                        {
                            t.ExcludeFromMigrations();
                        });
                });

            // Survey owns its Audit columns in the same table and points to a required
            // EmployeeRuleFilter and SurveyType.
            modelBuilder.Entity("DAL.AdditionalHR.Entities.Survey.Survey", b =>
                {
                    b.Property<int>("SurveyCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("SurveyCode"));

                    b.Property<string>("Arabic_Name")
                        .IsRequired()
                        .HasMaxLength(150)
                        .HasColumnType("nvarchar(150)");

                    b.Property<int>("EmployeeRuleFilterId")
                        .HasColumnType("int");

                    // EndDate and StartDate are both required datetime2. No database rule keeps
                    // StartDate on or before EndDate.
                    b.Property<DateTime>("EndDate")
                        .HasColumnType("datetime2");

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasMaxLength(150)
                        .HasColumnType("nvarchar(150)");

                    b.Property<DateTime>("StartDate")
                        .HasColumnType("datetime2");

                    b.Property<int>("SurveyTypeCode")
                        .HasColumnType("int");

                    b.HasKey("SurveyCode");

                    b.HasIndex("EmployeeRuleFilterId");

                    b.HasIndex("SurveyTypeCode");

                    // The table is in the Survey schema and managed by migrations. The audit
                    // columns split into this table come from the owned type.
                    RelationalEntityTypeBuilderExtensions.ToTable(b, "Survey", "Survey");
                });

            // SurveyCategory is referenced by answers, survey questions and type pairings, all
            // with Restrict. A category can be deleted only when none of them point to it.
            modelBuilder.Entity("DAL.AdditionalHR.Entities.Survey.SurveyCategory", b =>
                {
                    b.Property<int>("SurveyCategoryCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("SurveyCategoryCode"));

                    b.Property<string>("Arabic_Name")
                        .IsRequired()
                        .HasMaxLength(150)
                        .HasColumnType("nvarchar(150)");

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasMaxLength(150)
                        .HasColumnType("nvarchar(150)");

                    b.HasKey("SurveyCategoryCode");

                    RelationalEntityTypeBuilderExtensions.ToTable(b, "SurveyCategory", "Survey");
                });

            modelBuilder.Entity("DAL.AdditionalHR.Entities.Survey.SurveyQuestion", b =>
                {
                    b.Property<int>("SurveyQuestionCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("SurveyQuestionCode"));

                    b.Property<int>("QuestionTemplateCode")
                        .HasColumnType("int");

                    b.Property<int?>("SurveyCategoryCode")
                        .HasColumnType("int");

                    b.Property<int>("SurveyCode")
                        .HasColumnType("int");

                    b.HasKey("SurveyQuestionCode");

                    b.HasIndex("QuestionTemplateCode");

                    b.HasIndex("SurveyCategoryCode");

                    b.HasIndex("SurveyCode");

                    RelationalEntityTypeBuilderExtensions.ToTable(b, "SurveyQuestion", "Survey");
                });

            modelBuilder.Entity("DAL.AdditionalHR.Entities.Survey.SurveyType", b =>
                {
                    b.Property<int>("SurveyTypeCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("SurveyTypeCode"));

                    b.Property<string>("Arabic_Name")
                        .IsRequired()
                        .HasMaxLength(150)
                        .HasColumnType("nvarchar(150)");

                    // These flags describe how surveys of this type behave. With WithoutCategories
                    // set, the nullable SurveyCategoryCode columns on questions and answers are
                    // expected to stay null, but no constraint enforces this.
                    b.Property<bool>("Measurable")
                        .HasColumnType("bit");

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasMaxLength(150)
                        .HasColumnType("nvarchar(150)");

                    b.Property<bool>("WithoutCategories")
                        .HasColumnType("bit");

                    b.HasKey("SurveyTypeCode");

                    RelationalEntityTypeBuilderExtensions.ToTable(b, "SurveyType", "Survey");
                });

            // SurveyTypeCategory is managed by migrations, unlike the two QuestionTemplate join
            // tables. Its composite key puts SurveyTypeCode first, with a second index on
            // SurveyCategoryCode.
            modelBuilder.Entity("DAL.AdditionalHR.Entities.Survey.SurveyTypeCategory", b =>
                {
                    b.Property<int>("SurveyTypeCode")
                        .HasColumnType("int");

                    b.Property<int>("SurveyCategoryCode")
                        .HasColumnType("int");

                    // Key order (type, category) serves lookups by type. The index on
                    // SurveyCategoryCode covers the reverse direction and the FK check.
                    b.HasKey("SurveyTypeCode", "SurveyCategoryCode");

                    b.HasIndex("SurveyCategoryCode");

                    RelationalEntityTypeBuilderExtensions.ToTable(b, "SurveyTypeCategory", "Survey");
                });

            modelBuilder.Entity("DAL.Recruitment.Entities.RankingAnswer", b =>
                {
                    b.Property<int>("RankingAnswerCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("RankingAnswerCode"));

                    b.Property<string>("AnswerDescription")
                        .IsRequired()
                        .HasColumnType("nvarchar(max)");

                    b.Property<string>("AnswerDescription_Arabic")
                        .IsRequired()
                        .HasColumnType("nvarchar(max)");

                    b.Property<int>("QuestionTemplateCode")
                        .HasColumnType("int");

                    b.Property<int>("RankingAnswerCorrect")
                        .HasColumnType("int");

                    b.HasKey("RankingAnswerCode");

                    b.HasIndex("QuestionTemplateCode");

                    RelationalEntityTypeBuilderExtensions.ToTable(b, "Rec_RankingAnswer", "dbo", t =>
                        {
                            t.ExcludeFromMigrations();
                        });
                });

            modelBuilder.Entity("SharedKernel.Global.Entities.AppModule", b =>
                {
                    b.Property<int>("AppModuleCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("AppModuleCode"));

                    b.Property<string>("Arabic_Name")
                        .IsRequired()
                        .HasMaxLength(150)
                        .HasColumnType("nvarchar(150)");

                    b.Property<bool>("IsLicensed")
                        .HasColumnType("bit");

                    b.Property<string>("LicenseNumber")
                        .HasMaxLength(1000)
                        .HasColumnType("nvarchar(1000)");

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasMaxLength(150)
                        .HasColumnType("nvarchar(150)");

                    b.HasKey("AppModuleCode");

                    RelationalEntityTypeBuilderExtensions.ToTable(b, "AppModule", t =>
                        {
                            t.ExcludeFromMigrations();
                        });
                });

            modelBuilder.Entity("SharedKernel.Global.Entities.ConfigParameter", b =>
                {
                    // This is a string primary key with no max length, shown as nvarchar(450).
                    // That keeps the key within SQL Server's 900-byte index key limit (450 × 2
                    // bytes).
                    b.Property<string>("ConfigKey")
                        .HasColumnType("nvarchar(450)");

                    b.Property<string>("Arabic_Name")
                        .HasMaxLength(150)
                        .HasColumnType("nvarchar(150)");

                    b.Property<int>("ConfigCategoryCode")
                        .HasColumnType("int");

                    // ConfigType is a tinyint, so values run from 0 to 255.
                    b.Property<byte>("ConfigType")
                        .HasColumnType("tinyint");

                    b.Property<string>("ConfigValue")
                        .HasMaxLength(150)
                        .HasColumnType("nvarchar(150)");

                    b.Property<bool>("IsVisible")
                        .HasColumnType("bit");

                    b.Property<DateTime?>("ModificationDate")
                        .HasColumnType("datetime2");

                    b.Property<int?>("ModifiedBy")
                        .HasColumnType("int");

                    b.Property<string>("Name")
                        .HasMaxLength(150)
                        .HasColumnType("nvarchar(150)");

                    b.Property<int>("OrderNo")
                        .HasColumnType("int");

                    b.Property<int?>("RequestTypeId")
                        .HasColumnType("int");

                    b.HasKey("ConfigKey");

                    RelationalEntityTypeBuilderExtensions.ToTable(b, "ConfigParameter", t =>
                        {
                            t.ExcludeFromMigrations();
                        });
                });

            // Departments uses a caller-assigned string key of up to 20 characters. Sections and
            // Employees refer to it by that code.
            modelBuilder.Entity("SharedKernel.Global.Entities.Department", b =>
                {
                    b.Property<string>("DepartmentCode")
                        .HasMaxLength(20)
                        .HasColumnType("nvarchar(20)");

                    b.Property<string>("Arabic_Name")
                        .HasMaxLength(150)
                        .HasColumnType("nvarchar(150)");

                    // bool? with store default 0. A null on insert is replaced by false in the
                    // database.
                    b.Property<bool?>("Closed")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("bit")
                        .HasDefaultValueSql("((0))");

                    b.Property<string>("DivisionCode")
                        .HasMaxLength(20)
                        .HasColumnType("nvarchar(20)");

                    b.Property<int?>("ManagerCode")
                        .HasColumnType("int");

                    b.Property<string>("Name")
                        .HasMaxLength(150)
                        .HasColumnType("nvarchar(150)");

                    b.Property<string>("TempSort")
                        .HasMaxLength(2)
                        .HasColumnType("nvarchar(2)");

                    b.HasKey("DepartmentCode");

                    // The index on DivisionCode backs the optional FK to Divisions.
                    b.HasIndex("DivisionCode");

                    RelationalEntityTypeBuilderExtensions.ToTable(b, "Departments", t =>
                        {
                            t.ExcludeFromMigrations();
                        });
                });

            modelBuilder.Entity("SharedKernel.Global.Entities.Division", b =>
                {
                    b.Property<string>("DivisionCode")
                        .HasMaxLength(20)
                        .HasColumnType("nvarchar(20)");

                    b.Property<string>("Arabic_Name")
                        .HasMaxLength(60)
                        .HasColumnType("nvarchar(60)");

                    b.Property<int?>("ChiefAccountantCode")
                        .HasColumnType("int");

                    b.Property<bool?>("Closed")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("bit")
                        .HasDefaultValueSql("((0))");

                    b.Property<int?>("DirectorOfHumanResourcesCode")
                        .HasColumnType("int");

                    b.Property<int?>("FinancialControlerCode")
                        .HasColumnType("int");

                    b.Property<int?>("GeneralManagerCode")
                        .HasColumnType("int");

                    b.Property<int?>("GovernmentRelationsOfficer")
                        .HasColumnType("int");

                    b.Property<int?>("HRManagerCode")
                        .HasColumnType("int");

                    b.Property<int?>("ManagerCode")
                        .HasColumnType("int");

                    b.Property<int?>("MandatoryLocation")
                        .HasColumnType("int");

                    b.Property<string>("Name")
                        .HasMaxLength(60)
                        .HasColumnType("nvarchar(60)");

                    b.Property<int?>("PersonalManagerCode")
                        .HasColumnType("int");

                    b.HasKey("DivisionCode");

                    RelationalEntityTypeBuilderExtensions.ToTable(b, "Divisions", t =>
                        {
                            t.ExcludeFromMigrations();
                        });
                });

            // Employees uses a non-identity int key. Callers must assign EmployeeCode themselves,
            // and a duplicate code fails on the primary key.
            modelBuilder.Entity("SharedKernel.Global.Entities.Employee", b =>
                {
                    // This is not generated. Assigning it is the caller's responsibility.
                    b.Property<int>("EmployeeCode")
                        .HasColumnType("int");

                    // This is a string column with a SQL default. EF omits it from the INSERT when
                    // it is null, and SQL Server supplies the default. An explicit null therefore
                    // can't be inserted through EF.
                    b.Property<string>("AccountCode")
                        .ValueGeneratedOnAdd()
                        .HasMaxLength(15)
                        .HasColumnType("nvarchar(15)")
                        .HasDefaultValueSql("((0))");

                    b.Property<string>("AccountHours")
                        .HasMaxLength(15)
                        .HasColumnType("nvarchar(15)");

                    // This is a nullable tinyint with a store default. When the property is null
                    // on insert, EF sends no value and the database default applies, so a new
                    // employee is never stored with null Active through EF.
                    b.Property<byte?>("Active")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("tinyint")
                        .HasDefaultValueSql("((1))");

                    b.Property<string>("ArabicFullAddress")
                        .HasMaxLength(200)
                        .HasColumnType("nvarchar(200)");

                    b.Property<string>("Arabic_Name")
                        .HasMaxLength(500)
                        .HasColumnType("nvarchar(500)");

                    b.Property<string>("Area")
                        .HasMaxLength(50)
                        .HasColumnType("nvarchar(50)");

                    b.Property<double?>("AutoGrossUpTo")
                        .HasColumnType("float");

                    b.Property<string>("BankAccountNumber")
                        .HasMaxLength(40)
                        .HasColumnType("nvarchar(40)");

                    b.Property<byte?>("BankCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("tinyint")
                        .HasDefaultValueSql("((0))");

                    b.Property<double?>("BasicSalary")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("float")
                        .HasDefaultValueSql("((0))");

                    b.Property<int?>("BirthCityCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasDefaultValueSql("((0))");

                    // The default is a SQL expression that SQL Server evaluates and converts to
                    // datetime on insert. Leaving BirthDate null in EF stores that computed value,
                    // not NULL.
                    b.Property<DateTime?>("BirthDate")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("datetime")
                        .HasDefaultValueSql("(((1)/(1))/(1970))");

                    b.Property<string>("BirthDateHijri")
                        .HasMaxLength(10)
                        .HasColumnType("nvarchar(10)");

                    b.Property<string>("BirthDestination")
                        .HasMaxLength(30)
                        .HasColumnType("nvarchar(30)");

                    b.Property<string>("BirthDestinationArabic")
                        .HasMaxLength(30)
                        .HasColumnType("nvarchar(30)");

                    b.Property<string>("Blood")
                        .HasMaxLength(2)
                        .HasColumnType("nvarchar(2)");

                    b.Property<DateTime?>("ChainDate")
                        .HasColumnType("datetime");

                    b.Property<byte?>("Children_Number")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("tinyint")
                        .HasDefaultValueSql("((0))");

                    b.Property<int?>("CityCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasDefaultValueSql("((0))");

                    b.Property<double?>("Cola")
                        .HasColumnType("float");

                    b.Property<bool?>("ColleagueBox")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("bit")
                        .HasDefaultValueSql("((0))");

                    b.Property<byte?>("ContractCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("tinyint")
                        .HasDefaultValueSql("((1))");

                    b.Property<DateTime?>("ContractDate")
                        .HasColumnType("datetime");

                    b.Property<string>("ContractDateHijri")
                        .HasMaxLength(10)
                        .HasColumnType("nvarchar(10)");

                    b.Property<DateTime?>("ContractExpireDate")
                        .HasColumnType("datetime");

                    b.Property<string>("ContractExpireDateHijri")
                        .HasMaxLength(10)
                        .HasColumnType("nvarchar(10)");

                    b.Property<string>("CostCenter")
                        .ValueGeneratedOnAdd()
                        .HasMaxLength(30)
                        .HasColumnType("nvarchar(30)")
                        .HasDefaultValueSql("((0))");

                    b.Property<double?>("CurrPercent")
                        .HasColumnType("float");

                    b.Property<byte?>("CurrencyCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("tinyint")
                        .HasDefaultValueSql("((0))");

                    b.Property<double?>("DayRate")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("float")
                        .HasDefaultValueSql("((0))");

                    b.Property<string>("DepartmentCode")
                        .HasMaxLength(20)
                        .HasColumnType("nvarchar(20)");

                    b.Property<string>("DivisionCode")
                        .HasMaxLength(20)
                        .HasColumnType("nvarchar(20)");

                    b.Property<string>("EMail")
                        .HasMaxLength(100)
                        .HasColumnType("nvarchar(100)");

                    b.Property<int?>("EmployeeGradeCode")
                        .HasColumnType("int");

                    b.Property<byte?>("EmployeeType")
                        .HasColumnType("tinyint");

                    b.Property<string>("EngArea")
                        .HasMaxLength(50)
                        .HasColumnType("nvarchar(50)");

                    b.Property<string>("EngFullAddress")
                        .HasMaxLength(200)
                        .HasColumnType("nvarchar(200)");

                    b.Property<string>("EngPolice_Station")
                        .HasMaxLength(50)
                        .HasColumnType("nvarchar(50)");

                    b.Property<double?>("ExSalary")
                        .HasColumnType("float");

                    b.Property<DateTime?>("ExperienceDate")
                        .HasColumnType("datetime");

                    b.Property<string>("ExperienceDateHijri")
                        .HasMaxLength(10)
                        .HasColumnType("nvarchar(10)");

                    b.Property<double?>("FixedServeCharge")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("float")
                        .HasDefaultValueSql("((0))");

                    b.Property<byte?>("GeneralTypeCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("tinyint")
                        .HasDefaultValueSql("((1))");

                    b.Property<byte?>("GrossUpCode")
                        .HasColumnType("tinyint");

                    b.Property<byte?>("GuestCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("tinyint")
                        .HasDefaultValueSql("((0))");

                    b.Property<int?>("HRStatusCode")
                        .HasColumnType("int");

                    b.Property<bool?>("Hidden")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("bit")
                        .HasDefaultValueSql("((0))");

                    b.Property<bool?>("Hirable")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("bit")
                        .HasDefaultValueSql("((0))");

                    b.Property<DateTime?>("HiringDate")
                        .HasColumnType("datetime");

                    b.Property<string>("HiringDateHijri")
                        .HasMaxLength(10)
                        .HasColumnType("nvarchar(10)");

                    b.Property<byte?>("IDTypeCode")
                        .HasColumnType("tinyint");

                    b.Property<string>("IDpolice_station")
                        .HasMaxLength(50)
                        .HasColumnType("nvarchar(50)");

                    b.Property<int?>("IdCityCode")
                        .HasColumnType("int");

                    b.Property<DateTime?>("IdExpireDate")
                        .HasColumnType("datetime");

                    b.Property<DateTime?>("IdIssueDate")
                        .HasColumnType("datetime");

                    b.Property<string>("IdIssueFrom")
                        .HasMaxLength(30)
                        .HasColumnType("nvarchar(30)");

                    b.Property<string>("IdIssueFromArabic")
                        .HasMaxLength(30)
                        .HasColumnType("nvarchar(30)");

                    b.Property<string>("IdNumber")
                        .HasMaxLength(20)
                        .HasColumnType("nvarchar(20)");

                    b.Property<byte?>("InsuranceCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("tinyint")
                        .HasDefaultValueSql("((0))");

                    b.Property<double?>("InsuranceNumber")
                        .HasColumnType("float");

                    b.Property<string>("InsureDateHijri")
                        .HasMaxLength(10)
                        .HasColumnType("nvarchar(10)");

                    // Here the default is a CLR constant (HasDefaultValue), not SQL. Because false
                    // is also bool's CLR default, an insert of false is indistinguishable from
                    // "unset" and uses the default. The default is also false, so the stored
                    // result is the same.
                    b.Property<bool>("IsInternalTrainer")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("bit")
                        .HasDefaultValue(false);

                    b.Property<bool?>("KeepHimActiveForOneMonth")
                        .HasColumnType("bit");

                    b.Property<double?>("LastMyoffsetBoll")
                        .HasColumnType("float");

                    b.Property<DateTime?>("LastWage")
                        .HasColumnType("datetime");

                    b.Property<string>("LastWageHijri")
                        .HasMaxLength(10)
                        .HasColumnType("nvarchar(10)");

                    b.Property<byte?>("LevelCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("tinyint")
                        .HasDefaultValueSql("((0))");

                    b.Property<double?>("Liveinsurance")
                        .HasColumnType("float");

                    b.Property<byte?>("LocationCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("tinyint")
                        .HasDefaultValueSql("((1))");

                    b.Property<double?>("LokerNumber")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("float")
                        .HasDefaultValueSql("((0))");

                    b.Property<byte?>("MaritalCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("tinyint")
                        .HasDefaultValueSql("((1))");

                    b.Property<string>("MedicalId")
                        .HasMaxLength(15)
                        .HasColumnType("nvarchar(15)");

                    b.Property<double?>("Minimum12")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("float")
                        .HasDefaultValueSql("((0))");

                    b.Property<string>("Mobile")
                        .HasMaxLength(50)
                        .HasColumnType("nvarchar(50)");

                    b.Property<string>("MotherName")
                        .HasMaxLength(50)
                        .HasColumnType("nvarchar(50)");

                    b.Property<string>("Name")
                        .HasMaxLength(500)
                        .HasColumnType("nvarchar(500)");

                    b.Property<byte?>("NationalityCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("tinyint")
                        .HasDefaultValueSql("((1))");

                    b.Property<bool?>("New")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("bit")
                        .HasDefaultValueSql("((0))");

                    b.Property<DateTime?>("NextWageReviewDate")
                        .HasColumnType("datetime");

                    b.Property<bool?>("NoGrossForTaxes")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("bit")
                        .HasDefaultValueSql("((0))");

                    b.Property<bool?>("NoGrossForinsurance")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("bit")
                        .HasDefaultValueSql("((0))");

                    b.Property<bool?>("NoTaxAbsolution")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("bit")
                        .HasDefaultValueSql("((0))");

                    b.Property<bool?>("NoTaxes")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("bit")
                        .HasDefaultValueSql("((0))");

                    b.Property<bool?>("NotApplicableToHolidayAllowance")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("bit")
                        .HasDefaultValueSql("((0))");

                    b.Property<bool?>("NotApplicableToTransportationAllowance")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("bit")
                        .HasDefaultValueSql("((0))");

                    b.Property<string>("OldFullAddress")
                        .HasMaxLength(255)
                        .HasColumnType("nvarchar(255)");

                    b.Property<double?>("OldSalary")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("float")
                        .HasDefaultValueSql("((0))");

                    b.Property<string>("Org4Code")
                        .HasColumnType("nvarchar(max)");

                    b.Property<string>("Org5Code")
                        .HasColumnType("nvarchar(max)");

                    b.Property<string>("Org6Code")
                        .HasColumnType("nvarchar(max)");

                    b.Property<string>("Org7Code")
                        .HasColumnType("nvarchar(max)");

                    b.Property<string>("Org8Code")
                        .HasColumnType("nvarchar(max)");

                    b.Property<string>("Org9Code")
                        .HasColumnType("nvarchar(max)");

                    b.Property<int?>("OrganizationStructureCode")
                        .HasColumnType("int");

                    b.Property<double?>("Otherallowance")
                        .HasColumnType("float");

                    b.Property<bool?>("OutofattendanceMachine")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("bit")
                        .HasDefaultValueSql("((0))");

                    b.Property<int?>("PayStatusCode")
                        .HasColumnType("int");

                    b.Property<int?>("PensionCode")
                        .HasColumnType("int");

                    b.Property<string>("Police_Station")
                        .HasMaxLength(50)
                        .HasColumnType("nvarchar(50)");

                    // PositionCode here allows 3 characters, while Positions.PositionCode allows
                    // 30. No relationship is configured between them in this model.
                    b.Property<string>("PositionCode")
                        .HasMaxLength(3)
                        .HasColumnType("nvarchar(3)");

                    b.Property<DateTime?>("PostingRecordDate")
                        .HasColumnType("datetime");

                    b.Property<DateTime?>("ProbationDate")
                        .HasColumnType("datetime");

                    b.Property<string>("ProbationDateHijri")
                        .HasMaxLength(10)
                        .HasColumnType("nvarchar(10)");

                    b.Property<int?>("ProjectCode")
                        .HasColumnType("int");

                    b.Property<byte?>("ReligionCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("tinyint")
                        .HasDefaultValueSql("((1))");

                    b.Property<byte?>("ResignationCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("tinyint")
                        .HasDefaultValueSql("((0))");

                    b.Property<string>("ResignationComment")
                        .HasMaxLength(255)
                        .HasColumnType("nvarchar(255)");

                    // This is also a SQL expression default. A null ResignationDate on insert is
                    // replaced by the evaluated expression, so code that tests for "not resigned"
                    // by checking null will not see null on rows inserted this way.
                    b.Property<DateTime?>("ResignationDate")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("datetime")
                        .HasDefaultValueSql("(((12)/(12))/(2112))");

                    b.Property<string>("ResignationDateHijri")
                        .HasMaxLength(10)
                        .HasColumnType("nvarchar(10)");

                    b.Property<DateTime?>("ResignationPostingDate")
                        .HasColumnType("datetime");

                    b.Property<string>("ResignationPostingDateHijri")
                        .HasMaxLength(10)
                        .HasColumnType("nvarchar(10)");

                    b.Property<byte?>("RestaurantCode")
                        .HasColumnType("tinyint");

                    b.Property<bool?>("RetestMedical")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("bit")
                        .HasDefaultValueSql("((0))");

                    b.Property<string>("RoomNumber")
                        .HasMaxLength(50)
                        .HasColumnType("nvarchar(50)");

                    b.Property<string>("SectionCode")
                        .HasMaxLength(20)
                        .HasColumnType("nvarchar(20)");

                    b.Property<byte?>("Security")
                        .HasColumnType("tinyint");

                    b.Property<double?>("ServiceFixedFactor")
                        .HasColumnType("float");

                    b.Property<bool?>("Sex")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("bit")
                        .HasDefaultValueSql("((0))");

                    b.Property<double?>("SickOld")
                        .HasColumnType("float");

                    b.Property<string>("SpecialID")
                        .HasMaxLength(255)
                        .HasColumnType("nvarchar(255)");

                    b.Property<bool?>("StopPayment")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("bit")
                        .HasDefaultValueSql("((0))");

                    b.Property<bool?>("StopPaymentThisMonthOnly")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("bit")
                        .HasDefaultValueSql("((0))");

                    b.Property<bool?>("StopSalary")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("bit")
                        .HasDefaultValueSql("((0))");

                    b.Property<string>("StopSalaryReason")
                        .HasMaxLength(30)
                        .HasColumnType("nvarchar(30)");

                    b.Property<bool?>("StopServiceCharge")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("bit")
                        .HasDefaultValueSql("((0))");

                    b.Property<bool?>("TaskForce")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("bit")
                        .HasDefaultValueSql("((0))");

                    b.Property<int?>("TaxTypeCode")
                        .HasColumnType("int");

                    b.Property<bool?>("TaxsForNotResident")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("bit")
                        .HasDefaultValueSql("((0))");

                    b.Property<string>("Telephone")
                        .HasMaxLength(30)
                        .HasColumnType("nvarchar(30)");

                    b.Property<double?>("TempValue")
                        .HasColumnType("float");

                    b.Property<int?>("TimeRuleCode")
                        .HasColumnType("int");

                    b.Property<double?>("TotalSalary")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("float")
                        .HasDefaultValueSql("((0))");

                    b.Property<bool?>("Transfer")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("bit")
                        .HasDefaultValueSql("((0))");

                    b.Property<byte?>("VacationCalcCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("tinyint")
                        .HasDefaultValueSql("((0))");

                    b.Property<double?>("WorkHoures")
                        .HasColumnType("float");

                    b.HasKey("EmployeeCode");

                    // There are indexes on the two FK columns that Employees uses, LocationCode
                    // and SectionCode. They help joins and FK checks. They aren't created by
                    // migrations because the table is excluded.
                    b.HasIndex("LocationCode");

                    b.HasIndex("SectionCode");

                    RelationalEntityTypeBuilderExtensions.ToTable(b, "Employees", t =>
                        {
                            t.ExcludeFromMigrations();
                        });
                });

            // EmployeesExtend has no identity. Its key is always supplied and equals the owning
            // employee's EmployeeCode, because of the shared-key one-to-one configured below.
            modelBuilder.Entity("SharedKernel.Global.Entities.EmployeesExtend", b =>
                {
                    // There is no ValueGeneratedOnAdd here. The value must be set to the parent
                    // EmployeeCode before insert, or the row collides on key 0.
                    b.Property<int>("EmployeeExtendCode")
                        .HasColumnType("int");

                    b.Property<int?>("AcceptResignationDate")
                        .HasColumnType("int");

                    b.Property<double?>("AccruedAirTicketsPerMonth")
                        .HasColumnType("float");

                    b.Property<double?>("AccruedBonus")
                        .HasColumnType("float");

                    b.Property<double?>("AirTicketCount")
                        .HasColumnType("float");

                    b.Property<bool?>("AllowManualWorkingAndExtraHours")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("bit")
                        .HasDefaultValueSql("((0))");

                    b.Property<string>("Arabic_Name1")
                        .HasMaxLength(20)
                        .HasColumnType("nvarchar(20)");

                    b.Property<string>("Arabic_Name2")
                        .HasMaxLength(20)
                        .HasColumnType("nvarchar(20)");

                    b.Property<string>("Arabic_Name3")
                        .HasMaxLength(20)
                        .HasColumnType("nvarchar(20)");

                    b.Property<string>("Arabic_Name4")
                        .HasMaxLength(20)
                        .HasColumnType("nvarchar(20)");

                    b.Property<string>("BankAcc2")
                        .HasMaxLength(150)
                        .HasColumnType("nvarchar(150)");

                    b.Property<int?>("BankAccountTypeCode")
                        .HasColumnType("int");

                    b.Property<string>("CardNumber")
                        .HasMaxLength(100)
                        .HasColumnType("nvarchar(100)");

                    b.Property<string>("ChainDateHijri")
                        .HasMaxLength(10)
                        .HasColumnType("nvarchar(10)");

                    b.Property<string>("Comment")
                        .HasMaxLength(255)
                        .HasColumnType("nvarchar(255)");

                    b.Property<int?>("CompanyPercent")
                        .HasColumnType("int");

                    b.Property<int?>("CompanyPercent2")
                        .HasColumnType("int");

                    b.Property<bool?>("CostAllocationByDays")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("bit")
                        .HasDefaultValueSql("((0))");

                    b.Property<string>("DefaultShiftCode")
                        .HasMaxLength(2)
                        .HasColumnType("nvarchar(2)");

                    b.Property<string>("EMail2")
                        .HasMaxLength(200)
                        .HasColumnType("nvarchar(200)");

                    b.Property<DateTime?>("EmployeeAddDate")
                        .HasColumnType("datetime");

                    b.Property<DateTime?>("EntryDate")
                        .HasColumnType("datetime");

                    b.Property<string>("EntryDateHijri")
                        .HasMaxLength(10)
                        .HasColumnType("nvarchar(10)");

                    b.Property<string>("EntryNumber")
                        .HasMaxLength(100)
                        .HasColumnType("nvarchar(100)");

                    b.Property<string>("EntryPort")
                        .HasMaxLength(100)
                        .HasColumnType("nvarchar(100)");

                    b.Property<DateTime?>("ExpireBankCard")
                        .HasColumnType("datetime");

                    b.Property<DateTime?>("ExpireDate")
                        .HasColumnType("datetime");

                    b.Property<string>("ExpireDateHijri")
                        .HasMaxLength(10)
                        .HasColumnType("nvarchar(10)");

                    b.Property<string>("ExtensionNumber")
                        .HasMaxLength(20)
                        .HasColumnType("nvarchar(20)");

                    b.Property<bool?>("FireTeam")
                        .HasColumnType("bit");

                    b.Property<DateTime?>("HafthaExpireDate")
                        .HasColumnType("datetime");

                    b.Property<string>("HafthaExpireDateHijri")
                        .HasMaxLength(10)
                        .HasColumnType("nvarchar(10)");

                    b.Property<DateTime?>("HafthaIssueDate")
                        .HasColumnType("datetime");

                    b.Property<string>("HafthaIssueDateHijri")
                        .HasMaxLength(10)
                        .HasColumnType("nvarchar(10)");

                    b.Property<double?>("HafthaNumber")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("float")
                        .HasDefaultValueSql("((0))");

                    b.Property<string>("HafthaSource")
                        .HasMaxLength(50)
                        .HasColumnType("nvarchar(50)");

                    b.Property<string>("HandicappedDescription")
                        .HasMaxLength(255)
                        .HasColumnType("nvarchar(255)");

                    b.Property<string>("HandicappedNumber")
                        .HasMaxLength(10)
                        .HasColumnType("nvarchar(10)");

                    b.Property<string>("HealthInsuranceTypeCode")
                        .HasMaxLength(3)
                        .HasColumnType("nvarchar(3)");

                    b.Property<bool?>("HoldAsCash")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("bit")
                        .HasDefaultValueSql("((0))");

                    b.Property<double?>("HousingAmount")
                        .HasColumnType("float");

                    b.Property<string>("HousingBuilding")
                        .HasMaxLength(250)
                        .HasColumnType("nvarchar(250)");

                    b.Property<DateTime?>("HousingDate")
                        .HasColumnType("datetime");

                    b.Property<string>("HousingDateHijri")
                        .HasMaxLength(10)
                        .HasColumnType("nvarchar(10)");

                    b.Property<string>("HousingRoom")
                        .HasMaxLength(6)
                        .HasColumnType("nvarchar(6)");

                    b.Property<string>("IdExpireDateHijri")
                        .HasMaxLength(10)
                        .HasColumnType("nvarchar(10)");

                    b.Property<string>("IdIssueDateHijri")
                        .HasMaxLength(10)
                        .HasColumnType("nvarchar(10)");

                    b.Property<DateTime?>("IssueDate")
                        .HasColumnType("datetime");

                    b.Property<string>("IssueDateHijri")
                        .HasMaxLength(10)
                        .HasColumnType("nvarchar(10)");

                    b.Property<string>("IssuePlace")
                        .HasMaxLength(100)
                        .HasColumnType("nvarchar(100)");

                    b.Property<string>("LaborOfficeCard")
                        .HasMaxLength(50)
                        .HasColumnType("nvarchar(50)");

                    b.Property<DateTime?>("LastIncreaseDate")
                        .HasColumnType("datetime");

                    b.Property<double?>("LastIncreaseOldBasicSalary")
                        .HasColumnType("float");

                    b.Property<double?>("LastIncreaseOldTotalSalary")
                        .HasColumnType("float");

                    b.Property<string>("LastOldPosition")
                        .HasMaxLength(3)
                        .HasColumnType("nvarchar(3)");

                    b.Property<DateTime?>("LastStartDate")
                        .HasColumnType("datetime");

                    b.Property<string>("LastStartDateHijri")
                        .HasMaxLength(10)
                        .HasColumnType("nvarchar(10)");

                    b.Property<string>("LearnerID")
                        .HasMaxLength(6)
                        .HasColumnType("nvarchar(6)");

                    b.Property<int?>("LifeInsurance1")
                        .HasColumnType("int");

                    b.Property<int?>("LifeInsurance2")
                        .HasColumnType("int");

                    b.Property<int?>("ManagerCode")
                        .HasColumnType("int");

                    b.Property<int?>("ManagerCode2")
                        .HasColumnType("int");

                    b.Property<string>("Name1")
                        .HasMaxLength(20)
                        .HasColumnType("nvarchar(20)");

                    b.Property<string>("Name2")
                        .HasMaxLength(20)
                        .HasColumnType("nvarchar(20)");

                    b.Property<string>("Name3")
                        .HasMaxLength(20)
                        .HasColumnType("nvarchar(20)");

                    b.Property<string>("Name4")
                        .HasMaxLength(20)
                        .HasColumnType("nvarchar(20)");

                    b.Property<string>("NextWageReviewDateHijri")
                        .HasMaxLength(10)
                        .HasColumnType("nvarchar(10)");

                    b.Property<bool?>("NotApplicableToMinimumIncome")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("bit")
                        .HasDefaultValueSql("((0))");

                    b.Property<bool?>("NotApplicableToTerminalAward")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("bit")
                        .HasDefaultValueSql("((0))");

                    b.Property<bool?>("NotSubjectToChangeTheLackOfTimeToabsence")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("bit")
                        .HasDefaultValueSql("((0))");

                    b.Property<int?>("NumberInTimeMachine")
                        .HasColumnType("int");

                    b.Property<int?>("OleExtraCode")
                        .HasColumnType("int");

                    b.Property<bool?>("OutOfAttendanceSystem")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("bit")
                        .HasDefaultValueSql("((0))");

                    b.Property<bool?>("OutOfHeadCount")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("bit")
                        .HasDefaultValueSql("((0))");

                    b.Property<bool?>("OutofBusSystem")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("bit")
                        .HasDefaultValueSql("((0))");

                    b.Property<string>("POBox")
                        .HasMaxLength(50)
                        .HasColumnType("nvarchar(50)");

                    b.Property<DateTime?>("PassportExpireDate")
                        .HasColumnType("datetime");

                    b.Property<string>("PassportExpireDateHijri")
                        .HasMaxLength(10)
                        .HasColumnType("nvarchar(10)");

                    b.Property<DateTime?>("PassportIssueDate")
                        .HasColumnType("datetime");

                    b.Property<string>("PassportIssueDateHijri")
                        .HasMaxLength(10)
                        .HasColumnType("nvarchar(10)");

                    b.Property<string>("PassportNumber")
                        .HasMaxLength(50)
                        .HasColumnType("nvarchar(50)");

                    b.Property<string>("PassportPlace")
                        .HasMaxLength(255)
                        .HasColumnType("nvarchar(255)");

                    b.Property<int?>("PassportPlaceCode")
                        .HasColumnType("int");

                    b.Property<string>("PassportSource")
                        .HasMaxLength(50)
                        .HasColumnType("nvarchar(50)");

                    b.Property<string>("PassportSourceArabic")
                        .HasMaxLength(150)
                        .HasColumnType("nvarchar(150)");

                    b.Property<string>("PostalCode")
                        .HasMaxLength(50)
                        .HasColumnType("nvarchar(50)");

                    b.Property<double?>("PreviousFlexibleMinutes")
                        .HasColumnType("float");

                    b.Property<bool?>("ProbationAlarm1")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("bit")
                        .HasDefaultValueSql("((0))");

                    b.Property<bool?>("ProbationAlarm2")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("bit")
                        .HasDefaultValueSql("((0))");

                    b.Property<bool?>("ProbationAlarm3")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("bit")
                        .HasDefaultValueSql("((0))");

                    b.Property<DateTime?>("ReCheckDate")
                        .HasColumnType("datetime");

                    b.Property<int?>("ResidenceCode")
                        .HasColumnType("int");

                    b.Property<DateTime?>("ResidenceExpireDate")
                        .HasColumnType("datetime");

                    b.Property<string>("ResidenceExpireDateHijri")
                        .HasMaxLength(10)
                        .HasColumnType("nvarchar(10)");

                    b.Property<DateTime?>("ResidenceIssueDate")
                        .HasColumnType("datetime");

                    b.Property<string>("ResidenceIssueDateHijri")
                        .HasMaxLength(10)
                        .HasColumnType("nvarchar(10)");

                    b.Property<string>("ResidenceJob")
                        .HasMaxLength(50)
                        .HasColumnType("nvarchar(50)");

                    b.Property<string>("ResidenceNumber")
                        .HasMaxLength(50)
                        .HasColumnType("nvarchar(50)");

                    b.Property<string>("ResidenceSource")
                        .HasMaxLength(50)
                        .HasColumnType("nvarchar(50)");

                    b.Property<int?>("ResponsibleCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasDefaultValueSql("((0))");

                    b.Property<string>("ResponsibleName")
                        .HasMaxLength(100)
                        .HasColumnType("nvarchar(100)");

                    b.Property<int?>("SalaryPayWayCode")
                        .HasColumnType("int");

                    b.Property<string>("SalaryWords")
                        .HasMaxLength(255)
                        .HasColumnType("nvarchar(255)");

                    b.Property<string>("SalaryWordsArabic")
                        .HasMaxLength(255)
                        .HasColumnType("nvarchar(255)");

                    b.Property<string>("SalaryWordsArabicBasicOnly")
                        .HasMaxLength(255)
                        .HasColumnType("nvarchar(255)");

                    b.Property<string>("SalaryWordsBasicOnly")
                        .HasMaxLength(255)
                        .HasColumnType("nvarchar(255)");

                    b.Property<string>("SpecialBankData")
                        .HasMaxLength(200)
                        .HasColumnType("nvarchar(200)");

                    b.Property<double?>("SpecialLateMinutes")
                        .HasColumnType("float");

                    b.Property<double?>("SpecifiedTransportationAmount")
                        .HasColumnType("float");

                    b.Property<int?>("SponsorCode")
                        .HasColumnType("int");

                    b.Property<double?>("StandardNet")
                        .HasColumnType("float");

                    b.Property<double?>("StandardNetWithAllowances")
                        .HasColumnType("float");

                    b.Property<double?>("StandardTaxes")
                        .HasColumnType("float");

                    b.Property<DateTime?>("StartDateOfIndemnity")
                        .HasColumnType("datetime");

                    b.Property<string>("StartDateOfIndemnityHijri")
                        .HasMaxLength(10)
                        .HasColumnType("nvarchar(10)");

                    b.Property<bool?>("TempBit")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("bit")
                        .HasDefaultValueSql("((0))");

                    b.Property<int?>("TimeMachinesGroupCode")
                        .HasColumnType("int");

                    b.Property<int?>("TimeRecordTypeCode")
                        .HasColumnType("int");

                    b.Property<int?>("TimeScheduleTypeCode")
                        .HasColumnType("int");

                    b.Property<DateTime?>("TimeStartDate")
                        .HasColumnType("datetime");

                    b.Property<short?>("TrainingCategoryCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("smallint")
                        .HasDefaultValueSql("((0))");

                    b.Property<string>("UserID")
                        .HasMaxLength(6)
                        .HasColumnType("nvarchar(6)");

                    b.Property<string>("VisaNumber")
                        .HasMaxLength(100)
                        .HasColumnType("nvarchar(100)");

                    b.HasKey("EmployeeExtendCode");

                    RelationalEntityTypeBuilderExtensions.ToTable(b, "EmployeesExtend", t =>
                        {
                            t.ExcludeFromMigrations();
                        });
                });

            modelBuilder.Entity("SharedKernel.Global.Entities.HRStatus", b =>
                {
                    b.Property<int>("HRStatusCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("HRStatusCode"));

                    b.Property<string>("Arabic_Name")
                        .HasMaxLength(150)
                        .HasColumnType("nvarchar(150)");

                    b.Property<byte?>("HRActive")
                        .HasColumnType("tinyint");

                    b.Property<bool>("IsTerminated")
                        .HasColumnType("bit");

                    b.Property<string>("Name")
                        .HasMaxLength(150)
                        .HasColumnType("nvarchar(150)");

                    b.Property<bool?>("OutOfAttendanceMachine")
                        .HasColumnType("bit");

                    b.Property<bool?>("OutOfAttendanceSystem")
                        .HasColumnType("bit");

                    b.Property<bool?>("OutOfCount")
                        .HasColumnType("bit");

                    b.Property<int?>("PayStatusCode")
                        .HasColumnType("int");

                    b.Property<int?>("StatusProcedureCode")
                        .HasColumnType("int");

                    b.Property<bool?>("TerminatedProcedure")
                        .HasColumnType("bit");

                    b.HasKey("HRStatusCode");

                    RelationalEntityTypeBuilderExtensions.ToTable(b, "HRStatus", t =>
                        {
                            t.ExcludeFromMigrations();
                        });
                });

            // Levels uses a byte key that is not generated, so only 256 distinct codes fit. The
            // caller must assign each code.
            modelBuilder.Entity("SharedKernel.Global.Entities.Level", b =>
                {
                    b.Property<byte>("LevelCode")
                        .HasColumnType("tinyint");

                    b.Property<string>("Acc")
                        .HasMaxLength(50)
                        .HasColumnType("nvarchar(50)");

                    b.Property<string>("Arabic_Name")
                        .HasMaxLength(30)
                        .HasColumnType("nvarchar(30)");

                    b.Property<int?>("CentralCode")
                        .HasColumnType("int");

                    b.Property<bool?>("Closed")
                        .HasColumnType("bit");

                    b.Property<byte?>("FollowGm")
                        .HasColumnType("tinyint");

                    b.Property<bool?>("HideinAttendant")
                        .HasColumnType("bit");

                    b.Property<string>("JvClass")
                        .HasMaxLength(20)
                        .HasColumnType("nvarchar(20)");

                    b.Property<bool?>("LevelNotApplicableToTransportationAllowance")
                        .HasColumnType("bit");

                    b.Property<DateTime?>("MDT")
                        .HasColumnType("datetime2");

                    b.Property<bool?>("Manager")
                        .HasColumnType("bit");

                    b.Property<string>("Name")
                        .HasMaxLength(30)
                        .HasColumnType("nvarchar(30)");

                    b.Property<byte?>("NoSick")
                        .HasColumnType("tinyint");

                    b.Property<bool?>("NotApplicableToCalculateExtraHours")
                        .HasColumnType("bit");

                    b.Property<bool?>("NotApplicableToHolidayAllowanceInLevel")
                        .HasColumnType("bit");

                    b.Property<bool?>("OutOfJvHours")
                        .HasColumnType("bit");

                    b.Property<bool?>("OutofattendanceMachine")
                        .HasColumnType("bit");

                    b.HasKey("LevelCode");

                    RelationalEntityTypeBuilderExtensions.ToTable(b, "Levels", t =>
                        {
                            t.ExcludeFromMigrations();
                        });
                });

            // Location also uses a caller-assigned byte key. Employees.LocationCode is a nullable
            // tinyint that points here.
            modelBuilder.Entity("SharedKernel.Global.Entities.Location", b =>
                {
                    b.Property<byte>("LocationCode")
                        .HasColumnType("tinyint");

                    b.Property<string>("ArabicCompanyAddress")
                        .HasMaxLength(100)
                        .HasColumnType("nvarchar(100)");

                    b.Property<string>("ArabicCompanyArea")
                        .HasMaxLength(50)
                        .HasColumnType("nvarchar(50)");

                    // HasColumnName repeats the property name. It pins the column name in case the
                    // property is renamed later.
                    b.Property<string>("Arabic_Name")
                        .HasMaxLength(200)
                        .HasColumnType("nvarchar(200)")
                        .HasColumnName("Arabic_Name");

                    b.Property<string>("Area")
                        .HasMaxLength(100)
                        .HasColumnType("nvarchar(100)");

                    b.Property<string>("AsBe")
                        .HasMaxLength(100)
                        .HasColumnType("nvarchar(100)");

                    b.Property<string>("BuildingNumber")
                        .HasMaxLength(50)
                        .HasColumnType("nvarchar(50)");

                    b.Property<string>("City")
                        .HasMaxLength(100)
                        .HasColumnType("nvarchar(100)");

                    b.Property<bool?>("Closed")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("bit")
                        .HasDefaultValueSql("((0))");

                    b.Property<string>("CompanyArabicName")
                        .HasMaxLength(50)
                        .HasColumnType("nvarchar(50)");

                    b.Property<string>("CompanyName")
                        .HasMaxLength(60)
                        .HasColumnType("nvarchar(60)");

                    b.Property<string>("Confess")
                        .HasMaxLength(100)
                        .HasColumnType("nvarchar(100)");

                    b.Property<string>("GMArabicName")
                        .HasMaxLength(60)
                        .HasColumnType("nvarchar(60)")
                        .HasColumnName("GMArabicName");

                    b.Property<string>("GMEnglishName")
                        .HasMaxLength(50)
                        .HasColumnType("nvarchar(50)")
                        .HasColumnName("GMEnglishName");

                    b.Property<string>("HrManager")
                        .HasMaxLength(100)
                        .HasColumnType("nvarchar(100)");

                    b.Property<string>("Insurnumber")
                        .HasMaxLength(100)
                        .HasColumnType("nvarchar(100)");

                    b.Property<bool?>("IsMain")
                        .HasColumnType("bit");

                    b.Property<string>("LocationLogo")
                        .HasMaxLength(150)
                        .HasColumnType("nvarchar(150)");

                    b.Property<string>("LowStatus")
                        .HasMaxLength(100)
                        .HasColumnType("nvarchar(100)");

                    b.Property<byte?>("MainLink")
                        .HasColumnType("tinyint");

                    b.Property<int?>("ManagerCode")
                        .HasColumnType("int");

                    b.Property<DateTime?>("MyDate")
                        .HasColumnType("datetime");

                    b.Property<string>("Name")
                        .HasMaxLength(200)
                        .HasColumnType("nvarchar(200)");

                    b.Property<string>("Office")
                        .HasMaxLength(100)
                        .HasColumnType("nvarchar(100)");

                    b.Property<string>("Section")
                        .HasMaxLength(100)
                        .HasColumnType("nvarchar(100)");

                    b.Property<string>("StreetName")
                        .HasMaxLength(100)
                        .HasColumnType("nvarchar(100)");

                    b.Property<string>("Telephone")
                        .HasMaxLength(50)
                        .HasColumnType("nvarchar(50)");

                    b.Property<string>("Village")
                        .HasMaxLength(100)
                        .HasColumnType("nvarchar(100)");

                    b.HasKey("LocationCode");

                    RelationalEntityTypeBuilderExtensions.ToTable(b, "Location", t =>
                        {
                            t.ExcludeFromMigrations();
                        });
                });

            // Positions uses a string key of up to 30 characters that is not generated.
            modelBuilder.Entity("SharedKernel.Global.Entities.Position", b =>
                {
                    b.Property<string>("PositionCode")
                        .HasMaxLength(30)
                        .HasColumnType("nvarchar(30)");

                    b.Property<short?>("Actual")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("smallint")
                        .HasDefaultValueSql("((0))");

                    b.Property<double?>("ActualForeigner")
                        .HasColumnType("float");

                    b.Property<double?>("ActualLocal")
                        .HasColumnType("float");

                    b.Property<string>("Arabic_Name")
                        .HasMaxLength(150)
                        .HasColumnType("nvarchar(150)");

                    b.Property<double?>("AutomaticRaiseAmount")
                        .HasColumnType("float");

                    b.Property<double?>("AutomaticRaiseTotalLessThan")
                        .HasColumnType("float");

                    b.Property<double?>("AverageSalary")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("float")
                        .HasDefaultValueSql("((0))");

                    b.Property<short?>("Budget")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("smallint")
                        .HasDefaultValueSql("((0))");

                    b.Property<double?>("BudgetForeigner")
                        .HasColumnType("float");

                    b.Property<double?>("BudgetLocal")
                        .HasColumnType("float");

                    b.Property<bool?>("CertificateOfMeasuringtheLevelOfSkillRequired")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("bit")
                        .HasDefaultValueSql("((0))");

                    b.Property<bool?>("Closed")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("bit")
                        .HasDefaultValueSql("((0))");

                    b.Property<bool?>("DrivingLicenceRequired")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("bit")
                        .HasDefaultValueSql("((0))");

                    b.Property<int?>("EnglishLanguageGradeCode")
                        .HasColumnType("int");

                    b.Property<int?>("Extra")
                        .HasColumnType("int");

                    b.Property<short?>("GradeCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("smallint")
                        .HasDefaultValueSql("((0))");

                    b.Property<byte?>("GuestCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("tinyint")
                        .HasDefaultValueSql("((0))");

                    b.Property<bool?>("HealthCertificate")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("bit")
                        .HasDefaultValueSql("((0))");

                    b.Property<bool?>("HiddenInChart")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("bit")
                        .HasDefaultValueSql("((0))");

                    b.Property<bool?>("HideEmployees")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("bit")
                        .HasDefaultValueSql("((0))");

                    b.Property<bool?>("InFirstSlide")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("bit")
                        .HasDefaultValueSql("((0))");

                    b.Property<bool?>("IsDifferent")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("bit")
                        .HasDefaultValueSql("((0))");

                    b.Property<bool?>("IsFirstPosition")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("bit")
                        .HasDefaultValueSql("((0))");

                    b.Property<int?>("JobCategoryCode")
                        .HasColumnType("int");

                    b.Property<byte?>("LevelCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("tinyint")
                        .HasDefaultValueSql("((0))");

                    b.Property<bool?>("MarineCertificateRequired")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("bit")
                        .HasDefaultValueSql("((0))");

                    b.Property<double?>("MaximumSalary")
                        .HasColumnType("float");

                    b.Property<double?>("MinimumSalary")
                        .HasColumnType("float");

                    b.Property<string>("Name")
                        .HasMaxLength(150)
                        .HasColumnType("nvarchar(150)");

                    b.Property<string>("PerformanceFormType")
                        .HasMaxLength(50)
                        .HasColumnType("nvarchar(50)");

                    b.Property<bool?>("RescueCertificateRequired")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("bit")
                        .HasDefaultValueSql("((0))");

                    b.Property<int?>("Shape")
                        .HasColumnType("int");

                    b.Property<int?>("ShowEmployeeMax")
                        .HasColumnType("int");

                    b.Property<bool?>("SubPosition")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("bit")
                        .HasDefaultValueSql("((0))");

                    b.Property<string>("UpperPosition")
                        .HasMaxLength(20)
                        .HasColumnType("nvarchar(20)");

                    b.Property<string>("WDName")
                        .HasMaxLength(200)
                        .HasColumnType("nvarchar(200)");

                    b.HasKey("PositionCode");

                    RelationalEntityTypeBuilderExtensions.ToTable(b, "Positions", t =>
                        {
                            t.ExcludeFromMigrations();
                        });
                });

            // Sections uses a string key. DepartmentCode is an optional FK, with an index on it.
            modelBuilder.Entity("SharedKernel.Global.Entities.Section", b =>
                {
                    b.Property<string>("SectionCode")
                        .HasMaxLength(20)
                        .HasColumnType("nvarchar(20)");

                    b.Property<int?>("Actual")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasDefaultValueSql("((0))");

                    b.Property<double?>("ActualForeigner")
                        .HasColumnType("float");

                    b.Property<double?>("ActualLocal")
                        .HasColumnType("float");

                    b.Property<int?>("ActualManager")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasDefaultValueSql("((0))");

                    b.Property<int?>("ActualNormal")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasDefaultValueSql("((0))");

                    b.Property<bool?>("AllowedCreditHours")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("bit")
                        .HasDefaultValueSql("((0))");

                    b.Property<string>("Arabic_Name")
                        .HasMaxLength(150)
                        .HasColumnType("nvarchar(150)");

                    b.Property<int?>("Budget")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasDefaultValueSql("((0))");

                    b.Property<double?>("BudgetForeigner")
                        .HasColumnType("float");

                    b.Property<double?>("BudgetLocal")
                        .HasColumnType("float");

                    b.Property<int?>("BudgetManager")
                        .HasColumnType("int");

                    b.Property<int?>("BudgetNormal")
                        .HasColumnType("int");

                    b.Property<int?>("Cagual_Actual")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasDefaultValueSql("((0))");

                    b.Property<bool?>("Closed")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("bit")
                        .HasDefaultValueSql("((0))");

                    b.Property<string>("CostCenter")
                        .HasMaxLength(30)
                        .HasColumnType("nvarchar(30)");

                    b.Property<string>("DepartmentCode")
                        .HasMaxLength(20)
                        .HasColumnType("nvarchar(20)");

                    b.Property<int?>("FPCode")
                        .HasColumnType("int");

                    b.Property<DateTime?>("LastTimeCheckDate")
                        .HasColumnType("datetime");

                    b.Property<int?>("ManagerCode")
                        .HasColumnType("int");

                    b.Property<int?>("ManagerCode2")
                        .HasColumnType("int");

                    b.Property<int?>("MandatoryLocation")
                        .HasColumnType("int");

                    b.Property<string>("Name")
                        .HasMaxLength(150)
                        .HasColumnType("nvarchar(150)");

                    b.Property<int?>("OccupancyTypeCode")
                        .HasColumnType("int");

                    b.Property<string>("TempSort")
                        .HasMaxLength(2)
                        .HasColumnType("nvarchar(2)");

                    b.Property<string>("WDName")
                        .HasMaxLength(200)
                        .HasColumnType("nvarchar(200)");

                    b.HasKey("SectionCode");

                    b.HasIndex("DepartmentCode");

                    RelationalEntityTypeBuilderExtensions.ToTable(b, "Sections", t =>
                        {
                            t.ExcludeFromMigrations();
                        });
                });

            // SecurityUser is a shared table excluded from migrations. EmployeeCode is a nullable
            // int with no relationship configured in this model.
            modelBuilder.Entity("SharedKernel.Global.Entities.SecurityUser", b =>
                {
                    b.Property<int>("SecurityUserCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("SecurityUserCode"));

                    b.Property<string>("Arabic_Name")
                        .HasColumnType("nvarchar(max)");

                    b.Property<int?>("DefaultMenuCode")
                        .HasColumnType("int");

                    b.Property<string>("Email")
                        .HasColumnType("nvarchar(max)");

                    b.Property<int?>("EmployeeCode")
                        .HasColumnType("int");

                    b.Property<bool>("IsActive")
                        .HasColumnType("bit");

                    b.Property<bool>("IsAdmin")
                        .HasColumnType("bit");

                    b.Property<bool>("IsEditable")
                        .HasColumnType("bit");

                    b.Property<string>("Lang")
                        .HasColumnType("nvarchar(max)");

                    b.Property<int?>("MaxStorageSize")
                        .HasColumnType("int");

                    b.Property<string>("Name")
                        .HasColumnType("nvarchar(max)");

                    b.Property<string>("Password")
                        .HasColumnType("nvarchar(max)");

                    b.Property<bool>("RecieveEmailNotifications")
                        .HasColumnType("bit");

                    b.Property<bool>("RecruitResponsibleInterview")
                        .HasColumnType("bit");

                    b.Property<int>("SecurityGroupCode")
                        .HasColumnType("int");

                    b.Property<int>("SecurityLevel")
                        .HasColumnType("int");

                    b.Property<string>("SignaturePhoto")
                        .HasColumnType("nvarchar(max)");

                    b.Property<string>("Skin")
                        .HasColumnType("nvarchar(max)");

                    b.Property<string>("UserImage")
                        .HasColumnType("nvarchar(max)");

                    b.Property<string>("UserName")
                        .HasColumnType("nvarchar(max)");

                    b.Property<int?>("UserTypeCode")
                        .HasColumnType("int");

                    b.HasKey("SecurityUserCode");

                    RelationalEntityTypeBuilderExtensions.ToTable(b, "SecurityUser", t =>
                        {
                            t.ExcludeFromMigrations();
                        });
                });

            // SystemMenu has an identity key. ParentID is a nullable int with no self-relationship
            // configured here, so the database checks nothing about the hierarchy.
            modelBuilder.Entity("SharedKernel.Global.Entities.SystemMenu", b =>
                {
                    b.Property<int>("SystemMenuCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("SystemMenuCode"));

                    b.Property<string>("ActionName")
                        .HasColumnType("nvarchar(max)");

                    b.Property<string>("Arabic_Name")
                        .IsRequired()
                        .HasMaxLength(150)
                        .HasColumnType("nvarchar(150)");

                    b.Property<string>("ControllerName")
                        .HasColumnType("nvarchar(max)");

                    b.Property<string>("HTTPMethod")
                        .HasColumnType("nvarchar(max)");

                    b.Property<string>("ImageURL")
                        .HasColumnType("nvarchar(max)");

                    b.Property<bool>("IsVisible")
                        .HasColumnType("bit");

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasMaxLength(150)
                        .HasColumnType("nvarchar(150)");

                    b.Property<int?>("ParentID")
                        .HasColumnType("int");

                    b.Property<int?>("Sequence")
                        .HasColumnType("int");

                    b.Property<bool>("ShowInPrivilegePage")
                        .HasColumnType("bit");

                    b.HasKey("SystemMenuCode");

                    RelationalEntityTypeBuilderExtensions.ToTable(b, "SystemMenu", t =>
                        {
                            t.ExcludeFromMigrations();
                        });
                });

            // Cascade means deleting an EmailTemplateType also deletes its EmailTemplates. EF does
            // this for tracked templates when SaveChanges runs. Both tables are excluded from
            // migrations, so the database itself cascades only if the existing FK does.
            modelBuilder.Entity("DAL.AdditionalHR.Entities.EmailTemplate", b =>
                {
                    // IsRequired with a non-nullable EmailTemplateTypeCode means every template
                    // must have a type. A template can't be saved with a type code that doesn't
                    // exist.
                    b.HasOne("DAL.AdditionalHR.Entities.EmailTemplateType", "EmailTemplateType")
                        .WithMany("EmailTemplates")
                        .HasForeignKey("EmailTemplateTypeCode")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("EmailTemplateType");
                });

            // There is no OnDelete, so the relationship keeps EF's default for its required FK.
            // The constraint name is given explicitly so the model matches the FK already in the
            // database.
            modelBuilder.Entity("DAL.AdditionalHR.Entities.MultiChoiceAnswer", b =>
                {
                    // HasConstraintName keeps EF's name from drifting from the existing
                    // constraint. If the names differed, a future migration that touches the table
                    // would try to drop and re-create the FK.
                    RelationalForeignKeyBuilderExtensions.HasConstraintName(b.HasOne("DAL.AdditionalHR.Entities.QuestionTemplate", "QuestionTemplateNavigation")
                        .WithMany("MultiChoiceAnswers")
                        .HasForeignKey("QuestionTemplateCode")
                        .IsRequired(), "FK_Rec_MultiChoiceAnswer_Rec_QuestionTemplate");

                    b.Navigation("QuestionTemplateNavigation");
                });

            // A NotificationUser is one recipient's state for one Notification. The FK is
            // required, so a recipient row can't exist without its notification.
            modelBuilder.Entity("DAL.AdditionalHR.Entities.NotificationUser", b =>
                {
                    RelationalForeignKeyBuilderExtensions.HasConstraintName(b.HasOne("DAL.AdditionalHR.Entities.Notification", "Notification")
                        .WithMany("NotificationUsers")
                        .HasForeignKey("NotificationCode")
                        .IsRequired(), "FK_NotificationUser_Notification");

                    b.Navigation("Notification");
                });

            // QuestionTemplate must reference an existing QuestionType. The constraint name
            // matches the existing FK on the excluded Rec tables.
            modelBuilder.Entity("DAL.AdditionalHR.Entities.QuestionTemplate", b =>
                {
                    RelationalForeignKeyBuilderExtensions.HasConstraintName(b.HasOne("DAL.AdditionalHR.Entities.QuestionType", "QuestionTypeNavigation")
                        .WithMany("QuestionTemplates")
                        .HasForeignKey("QuestionTypeCode")
                        .IsRequired(), "FK_Rec_QuestionTemplate_Rec_QuestionType");

                    // Audit is an owned CreateModify value stored in the Rec_QuestionTemplate row
                    // itself (table splitting). Its key, QuestionTemplateCode, is also the owner's
                    // key, so one audit row always matches one template row. Because the whole
                    // table is excluded from migrations, these columns are described here but
                    // never created or changed by a migration.
                    b.OwnsOne("SharedKernel.Global.Entities.CreateModify", "Audit", b1 =>
                        {
                            b1.Property<int>("QuestionTemplateCode")
                                .HasColumnType("int");

                            // CreatedBy and CreationDate get database defaults only on this
                            // owner's audit. If the CLR value is the type default (0, or
                            // DateTime.MinValue), EF leaves the column out of the INSERT and SQL
                            // Server fills in the default. An explicit 0 or MinValue therefore
                            // can't be stored on insert. The Survey-schema audits have no
                            // defaults, so for them the caller must always set both values.
                            b1.Property<int>("CreatedBy")
                                .ValueGeneratedOnAdd()
                                .HasColumnType("int")
                                .HasDefaultValueSql("((1))");

                            // getdate() is the server's local time when the row is inserted, not
                            // the application's clock. The column type is datetime, so fractional
                            // seconds are rounded to datetime precision.
                            b1.Property<DateTime>("CreationDate")
                                .ValueGeneratedOnAdd()
                                .HasColumnType("datetime")
                                .HasDefaultValueSql("getdate()");

                            b1.Property<DateTime?>("ModificationDate")
                                .HasColumnType("datetime");

                            b1.Property<int?>("ModifiedBy")
                                .HasColumnType("int");

                            b1.HasKey("QuestionTemplateCode");

                            RelationalEntityTypeBuilderExtensions.ToTable(b1, "Rec_QuestionTemplate");

                            b1.WithOwner()
                                .HasForeignKey("QuestionTemplateCode");
                        });

                    // Marking Audit required means EF expects the owned value on every
                    // QuestionTemplate. Reading a row whose audit columns are all null would give
                    // no Audit object, which breaks this requirement.
                    b.Navigation("Audit")
                        .IsRequired();

                    b.Navigation("QuestionTypeNavigation");
                });

            // RatingAnswer belongs to one QuestionTemplate. The constraint name spells
            // RatingAnswers in the plural, unlike the table name, and must stay as written to
            // match the database.
            modelBuilder.Entity("DAL.AdditionalHR.Entities.RatingAnswer", b =>
                {
                    RelationalForeignKeyBuilderExtensions.HasConstraintName(b.HasOne("DAL.AdditionalHR.Entities.QuestionTemplate", "QuestionTemplateNavigation")
                        .WithMany("RatingAnswers")
                        .HasForeignKey("QuestionTemplateCode")
                        .IsRequired(), "FK_Rec_RatingAnswers_Rec_QuestionTemplate");

                    b.Navigation("QuestionTemplateNavigation");
                });

            // Both links from EmployeeSurvey are Restrict. Deleting an Employee, or a Survey that
            // still has EmployeeSurvey rows, is rejected by the database FK rather than removing
            // the assignments. The children must be deleted first, in the order answers, then
            // EmployeeSurvey, then Survey.
            modelBuilder.Entity("DAL.AdditionalHR.Entities.Survey.EmployeeSurvey", b =>
                {
                    // WithMany() with no collection means Employee has no navigation back to its
                    // surveys. The link is visible only from this side. Employees is excluded from
                    // migrations, but the FK constraint is created on the EmployeeSurvey table,
                    // which this context owns.
                    b.HasOne("SharedKernel.Global.Entities.Employee", "Employee")
                        .WithMany()
                        .HasForeignKey("EmployeeCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    // Restrict blocks deleting a Survey while any employee is still assigned to
                    // it. EF also won't cascade-delete tracked EmployeeSurveys. It throws instead
                    // of orphaning them.
                    b.HasOne("DAL.AdditionalHR.Entities.Survey.Survey", "Survey")
                        .WithMany("EmployeeSurveys")
                        .HasForeignKey("SurveyCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.Navigation("Employee");

                    b.Navigation("Survey");
                });

            // An answer points at its EmployeeSurvey and also directly at its Survey,
            // QuestionTemplate and optional SurveyCategory. All four links are Restrict, so none
            // of those parents can be deleted while answers reference them. The model does not
            // enforce that SurveyCode here equals the SurveyCode of the referenced EmployeeSurvey.
            // Code that writes answers must keep the two consistent.
            modelBuilder.Entity("DAL.AdditionalHR.Entities.Survey.EmployeeSurveyQuestionAnswer", b =>
                {
                    // Restrict means deleting an EmployeeSurvey fails while it still has answers.
                    // The answers must be removed first in the same SaveChanges, or earlier.
                    b.HasOne("DAL.AdditionalHR.Entities.Survey.EmployeeSurvey", "EmployeeSurvey")
                        .WithMany("EmployeeSurveyQuestionAnswer")
                        .HasForeignKey("EmployeeSurveyCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    // WithMany() with no collection: QuestionTemplate has no navigation listing
                    // the answers that use it. The constraint is still enforced, so a template in
                    // use by any answer can't be deleted.
                    b.HasOne("DAL.AdditionalHR.Entities.QuestionTemplate", "QuestionTemplate")
                        .WithMany()
                        .HasForeignKey("QuestionTemplateCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    // There is no IsRequired, and SurveyCategoryCode is int?. A null category is
                    // allowed, which fits survey types marked WithoutCategories. When a category
                    // is set, Restrict keeps that category from being deleted.
                    b.HasOne("DAL.AdditionalHR.Entities.Survey.SurveyCategory", "SurveyCategory")
                        .WithMany("EmployeeSurveyQuestionAnswer")
                        .HasForeignKey("SurveyCategoryCode")
                        .OnDelete(DeleteBehavior.Restrict);

                    // This is a second path from Survey to answers, besides the one through
                    // EmployeeSurvey. SQL Server rejects multiple cascade paths to one table, so
                    // both paths must stay non-cascading. Switching either one to Cascade would
                    // make the migration fail.
                    b.HasOne("DAL.AdditionalHR.Entities.Survey.Survey", "Survey")
                        .WithMany("EmployeeSurveyQuestionAnswer")
                        .HasForeignKey("SurveyCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    // This audit is split into the Survey.EmployeeSurveyQuestionAnswer table. The
                    // explicit HasColumnName calls keep the columns named CreatedBy, CreationDate
                    // and so on. Without them EF would name owned columns Audit_CreatedBy and
                    // similar, which would no longer match the table that earlier migrations
                    // created.
                    b.OwnsOne("SharedKernel.Global.Entities.CreateModify", "Audit", b1 =>
                        {
                            b1.Property<int>("EmployeeSurveyQuestionAnswerCode")
                                .HasColumnType("int");

                            b1.Property<int>("CreatedBy")
                                .HasColumnType("int")
                                .HasColumnName("CreatedBy");

                            b1.Property<DateTime>("CreationDate")
                                .HasColumnType("datetime")
                                .HasColumnName("CreationDate");

                            b1.Property<DateTime?>("ModificationDate")
                                .HasColumnType("datetime")
                                .HasColumnName("ModificationDate");

                            b1.Property<int?>("ModifiedBy")
                                .HasColumnType("int")
                                .HasColumnName("ModifiedBy");

                            b1.HasKey("EmployeeSurveyQuestionAnswerCode");

                            RelationalEntityTypeBuilderExtensions.ToTable(b1, "EmployeeSurveyQuestionAnswer", "Survey");

                            b1.WithOwner()
                                .HasForeignKey("EmployeeSurveyQuestionAnswerCode");
                        });

                    // Required owned navigation. Every saved answer must carry an Audit instance,
                    // or SaveChanges fails.
                    b.Navigation("Audit")
                        .IsRequired();

                    b.Navigation("EmployeeSurvey");

                    b.Navigation("QuestionTemplate");

                    b.Navigation("Survey");

                    b.Navigation("SurveyCategory");
                });

            // This join between categories and question templates is excluded from migrations.
            // Restrict here only tells EF not to cascade. The real FK behaviour is whatever the
            // existing table already has.
            modelBuilder.Entity("DAL.AdditionalHR.Entities.Survey.QuestionTemplateSurveyCategory", b =>
                {
                    b.HasOne("DAL.AdditionalHR.Entities.QuestionTemplate", "QuestionTemplate")
                        .WithMany()
                        .HasForeignKey("QuestionTemplateCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.HasOne("DAL.AdditionalHR.Entities.Survey.SurveyCategory", "SurveyCategory")
                        .WithMany()
                        .HasForeignKey("SurveyCategoryCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.Navigation("QuestionTemplate");

                    b.Navigation("SurveyCategory");
                });

            // This join between survey types and question templates is also excluded from
            // migrations. EF won't cascade deletes from either side.
            modelBuilder.Entity("DAL.AdditionalHR.Entities.Survey.QuestionTemplateSurveyType", b =>
                {
                    b.HasOne("DAL.AdditionalHR.Entities.QuestionTemplate", "QuestionTemplate")
                        .WithMany()
                        .HasForeignKey("QuestionTemplateCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.HasOne("DAL.AdditionalHR.Entities.Survey.SurveyType", "SurveyType")
                        .WithMany()
                        .HasForeignKey("SurveyTypeCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.Navigation("QuestionTemplate");

                    b.Navigation("SurveyType");
                });

            // Restrict on both parents. An EmployeeRuleFilter or SurveyType can't be deleted while
            // any Survey uses it. EmployeeRuleFilter has no back-collection (WithMany()).
            modelBuilder.Entity("DAL.AdditionalHR.Entities.Survey.Survey", b =>
                {
                    // EmployeeRuleFilterId is a non-nullable int with IsRequired. Every survey
                    // must point at an existing rule filter row before it is saved.
                    b.HasOne("DAL.AdditionalHR.Entities.EmployeeRuleFilter", "EmployeeRuleFilter")
                        .WithMany()
                        .HasForeignKey("EmployeeRuleFilterId")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.HasOne("DAL.AdditionalHR.Entities.Survey.SurveyType", "SurveyType")
                        .WithMany("Surveys")
                        .HasForeignKey("SurveyTypeCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    // Same table-splitting pattern for Survey.Survey. Renaming the Audit
                    // navigation or removing HasColumnName would make the next migration rename or
                    // re-create these columns.
                    b.OwnsOne("SharedKernel.Global.Entities.CreateModify", "Audit", b1 =>
                        {
                            b1.Property<int>("SurveyCode")
                                .HasColumnType("int");

                            b1.Property<int>("CreatedBy")
                                .HasColumnType("int")
                                .HasColumnName("CreatedBy");

                            b1.Property<DateTime>("CreationDate")
                                .HasColumnType("datetime")
                                .HasColumnName("CreationDate");

                            b1.Property<DateTime?>("ModificationDate")
                                .HasColumnType("datetime")
                                .HasColumnName("ModificationDate");

                            b1.Property<int?>("ModifiedBy")
                                .HasColumnType("int")
                                .HasColumnName("ModifiedBy");

                            b1.HasKey("SurveyCode");

                            RelationalEntityTypeBuilderExtensions.ToTable(b1, "Survey", "Survey");

                            b1.WithOwner()
                                .HasForeignKey("SurveyCode");
                        });

                    // Required owned navigation. A Survey without Audit can't be saved.
                    b.Navigation("Audit")
                        .IsRequired();

                    b.Navigation("EmployeeRuleFilter");

                    b.Navigation("SurveyType");
                });

            modelBuilder.Entity("DAL.AdditionalHR.Entities.Survey.SurveyCategory", b =>
                {
                    // Same owned-audit pattern for SurveyCategory. The owned key
                    // SurveyCategoryCode is the category's own identity key, so the audit values
                    // sit in the category row.
                    b.OwnsOne("SharedKernel.Global.Entities.CreateModify", "Audit", b1 =>
                        {
                            b1.Property<int>("SurveyCategoryCode")
                                .HasColumnType("int");

                            b1.Property<int>("CreatedBy")
                                .HasColumnType("int")
                                .HasColumnName("CreatedBy");

                            b1.Property<DateTime>("CreationDate")
                                .HasColumnType("datetime")
                                .HasColumnName("CreationDate");

                            b1.Property<DateTime?>("ModificationDate")
                                .HasColumnType("datetime")
                                .HasColumnName("ModificationDate");

                            b1.Property<int?>("ModifiedBy")
                                .HasColumnType("int")
                                .HasColumnName("ModifiedBy");

                            b1.HasKey("SurveyCategoryCode");

                            RelationalEntityTypeBuilderExtensions.ToTable(b1, "SurveyCategory", "Survey");

                            b1.WithOwner()
                                .HasForeignKey("SurveyCategoryCode");
                        });

                    // Required owned navigation for SurveyCategory.
                    b.Navigation("Audit")
                        .IsRequired();
                });

            // A SurveyQuestion belongs to one Survey and one QuestionTemplate, with an optional
            // category. All links are Restrict, so a Survey with questions can't be deleted until
            // its SurveyQuestion rows are removed.
            modelBuilder.Entity("DAL.AdditionalHR.Entities.Survey.SurveyQuestion", b =>
                {
                    b.HasOne("DAL.AdditionalHR.Entities.QuestionTemplate", "QuestionTemplate")
                        .WithMany()
                        .HasForeignKey("QuestionTemplateCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    // Nullable category link. It is null when the survey's type has no categories.
                    // It is Restrict when set, like the answer table, so a category can't be
                    // deleted while questions use it.
                    b.HasOne("DAL.AdditionalHR.Entities.Survey.SurveyCategory", "SurveyCategory")
                        .WithMany("SurveyQuestions")
                        .HasForeignKey("SurveyCategoryCode")
                        .OnDelete(DeleteBehavior.Restrict);

                    // Restrict means deleting a Survey needs its questions, answers and employee
                    // assignments deleted first. No link from Survey cascades.
                    b.HasOne("DAL.AdditionalHR.Entities.Survey.Survey", "Survey")
                        .WithMany("SurveyQuestions")
                        .HasForeignKey("SurveyCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.Navigation("QuestionTemplate");

                    b.Navigation("Survey");

                    b.Navigation("SurveyCategory");
                });

            modelBuilder.Entity("DAL.AdditionalHR.Entities.Survey.SurveyType", b =>
                {
                    // Same owned-audit pattern for SurveyType. The audit exists only as columns of
                    // Survey.SurveyType.
                    b.OwnsOne("SharedKernel.Global.Entities.CreateModify", "Audit", b1 =>
                        {
                            b1.Property<int>("SurveyTypeCode")
                                .HasColumnType("int");

                            b1.Property<int>("CreatedBy")
                                .HasColumnType("int")
                                .HasColumnName("CreatedBy");

                            b1.Property<DateTime>("CreationDate")
                                .HasColumnType("datetime")
                                .HasColumnName("CreationDate");

                            b1.Property<DateTime?>("ModificationDate")
                                .HasColumnType("datetime")
                                .HasColumnName("ModificationDate");

                            b1.Property<int?>("ModifiedBy")
                                .HasColumnType("int")
                                .HasColumnName("ModifiedBy");

                            b1.HasKey("SurveyTypeCode");

                            RelationalEntityTypeBuilderExtensions.ToTable(b1, "SurveyType", "Survey");

                            b1.WithOwner()
                                .HasForeignKey("SurveyTypeCode");
                        });

                    // Required owned navigation for SurveyType.
                    b.Navigation("Audit")
                        .IsRequired();
                });

            // SurveyTypeCategory is a many-to-many join between type and category, with
            // collections on both sides. Restrict on both means neither a type nor a category can
            // be deleted while a pairing row exists.
            modelBuilder.Entity("DAL.AdditionalHR.Entities.Survey.SurveyTypeCategory", b =>
                {
                    b.HasOne("DAL.AdditionalHR.Entities.Survey.SurveyCategory", "SurveyCategory")
                        .WithMany("SurveyTypeCategories")
                        .HasForeignKey("SurveyCategoryCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.HasOne("DAL.AdditionalHR.Entities.Survey.SurveyType", "SurveyType")
                        .WithMany("SurveyTypeCategories")
                        .HasForeignKey("SurveyTypeCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.Navigation("SurveyCategory");

                    b.Navigation("SurveyType");
                });

            // This entity comes from the Recruitment namespace but is mapped in this model because
            // it links to QuestionTemplate. It is excluded from migrations like the other Rec_
            // tables.
            modelBuilder.Entity("DAL.Recruitment.Entities.RankingAnswer", b =>
                {
                    // The constraint name must stay exactly as it is in the database.
                    // QuestionTemplate lists these rows through its RankingAnswers collection.
                    RelationalForeignKeyBuilderExtensions.HasConstraintName(b.HasOne("DAL.AdditionalHR.Entities.QuestionTemplate", "QuestionTemplateNavigation")
                        .WithMany("RankingAnswers")
                        .HasForeignKey("QuestionTemplateCode")
                        .IsRequired(), "FK_Rec_RankingAnswers_Rec_QuestionTemplate");

                    b.Navigation("QuestionTemplateNavigation");
                });

            // DivisionCode is an optional string FK, because nvarchar(20) is nullable here. A
            // department may have no division. It must match a Divisions key when set.
            modelBuilder.Entity("SharedKernel.Global.Entities.Department", b =>
                {
                    RelationalForeignKeyBuilderExtensions.HasConstraintName(b.HasOne("SharedKernel.Global.Entities.Division", "Division")
                        .WithMany("Departments")
                        .HasForeignKey("DivisionCode"), "FK_Departments_Divisions");

                    b.Navigation("Division");
                });

            // LocationCode (tinyint) and SectionCode (nvarchar(20)) are optional FKs. Their types
            // must match Location's byte key and Section's string key exactly, or EF would add
            // shadow properties.
            modelBuilder.Entity("SharedKernel.Global.Entities.Employee", b =>
                {
                    // LocationCode has a database default, so an employee inserted with null or
                    // the CLR default gets the server default. That value must exist in Location
                    // or the insert fails on FK_Employees_Location.
                    RelationalForeignKeyBuilderExtensions.HasConstraintName(b.HasOne("SharedKernel.Global.Entities.Location", "Location")
                        .WithMany("Employees")
                        .HasForeignKey("LocationCode"), "FK_Employees_Location");

                    RelationalForeignKeyBuilderExtensions.HasConstraintName(b.HasOne("SharedKernel.Global.Entities.Section", "Section")
                        .WithMany("Employees")
                        .HasForeignKey("SectionCode"), "FK_Employees_Sections");

                    b.Navigation("Location");

                    b.Navigation("Section");
                });

            // This is a one-to-one with a shared key. EmployeesExtend.EmployeeExtendCode is both
            // its primary key and the FK to Employees.EmployeeCode, so an extension row has the
            // same code as its employee and at most one can exist per employee.
            modelBuilder.Entity("SharedKernel.Global.Entities.EmployeesExtend", b =>
                {
                    // The navigation on EmployeesExtend is named EmployeeExtend but points to the
                    // Employee. Cascade means deleting a tracked Employee also deletes its
                    // EmployeesExtend row in EF. The constraint name must match the existing
                    // FK_EmployeesExtend_Employees in the database.
                    RelationalForeignKeyBuilderExtensions.HasConstraintName(b.HasOne("SharedKernel.Global.Entities.Employee", "EmployeeExtend")
                        .WithOne("EmployeesExtend")
                        .HasForeignKey("SharedKernel.Global.Entities.EmployeesExtend", "EmployeeExtendCode")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired(), "FK_EmployeesExtend_Employees");

                    b.Navigation("EmployeeExtend");
                });

            // The chain is Division, then Department, then Section, then Employee. Each step is an
            // optional string-coded FK, so a null at any level is allowed.
            modelBuilder.Entity("SharedKernel.Global.Entities.Section", b =>
                {
                    RelationalForeignKeyBuilderExtensions.HasConstraintName(b.HasOne("SharedKernel.Global.Entities.Department", "Department")
                        .WithMany("Sections")
                        .HasForeignKey("DepartmentCode"), "FK_Sections_Departments");

                    b.Navigation("Department");
                });

            // This is the inverse collection for the EmailTemplate relationship set above. Only
            // the navigation name is configured here.
            modelBuilder.Entity("DAL.AdditionalHR.Entities.EmailTemplateType", b =>
                {
                    b.Navigation("EmailTemplates");
                });

            modelBuilder.Entity("DAL.AdditionalHR.Entities.Notification", b =>
                {
                    b.Navigation("NotificationUsers");
                });

            // QuestionTemplate lists only its multi-choice, ranking and rating answers. The survey
            // tables reference it without back-collections.
            modelBuilder.Entity("DAL.AdditionalHR.Entities.QuestionTemplate", b =>
                {
                    b.Navigation("MultiChoiceAnswers");

                    b.Navigation("RankingAnswers");

                    b.Navigation("RatingAnswers");
                });

            modelBuilder.Entity("DAL.AdditionalHR.Entities.QuestionType", b =>
                {
                    b.Navigation("QuestionTemplates");
                });

            // The inverse of the answer-to-EmployeeSurvey link. Loading it gives all answers for
            // one assignment.
            modelBuilder.Entity("DAL.AdditionalHR.Entities.Survey.EmployeeSurvey", b =>
                {
                    b.Navigation("EmployeeSurveyQuestionAnswer");
                });

            // Survey exposes answers, assignments and questions as collections. All three
            // relationships are Restrict, so a survey with items in any of them can't be deleted.
            modelBuilder.Entity("DAL.AdditionalHR.Entities.Survey.Survey", b =>
                {
                    b.Navigation("EmployeeSurveyQuestionAnswer");

                    b.Navigation("EmployeeSurveys");

                    b.Navigation("SurveyQuestions");
                });

            // These three collections are the reason a category can't be deleted while it is used
            // anywhere in the survey tables.
            modelBuilder.Entity("DAL.AdditionalHR.Entities.Survey.SurveyCategory", b =>
                {
                    b.Navigation("EmployeeSurveyQuestionAnswer");

                    b.Navigation("SurveyQuestions");

                    b.Navigation("SurveyTypeCategories");
                });

            modelBuilder.Entity("DAL.AdditionalHR.Entities.Survey.SurveyType", b =>
                {
                    b.Navigation("SurveyTypeCategories");

                    b.Navigation("Surveys");
                });

            modelBuilder.Entity("SharedKernel.Global.Entities.Department", b =>
                {
                    b.Navigation("Sections");
                });

            modelBuilder.Entity("SharedKernel.Global.Entities.Division", b =>
                {
                    b.Navigation("Departments");
                });

            // This is a reference navigation to the single extension row, not a collection,
            // because the relationship is one-to-one.
            modelBuilder.Entity("SharedKernel.Global.Entities.Employee", b =>
                {
                    b.Navigation("EmployeesExtend");
                });

            modelBuilder.Entity("SharedKernel.Global.Entities.Location", b =>
                {
                    b.Navigation("Employees");
                });

            modelBuilder.Entity("SharedKernel.Global.Entities.Section", b =>
                {
                    b.Navigation("Employees");
                });
#pragma warning restore 612, 618
        }
    }
}
