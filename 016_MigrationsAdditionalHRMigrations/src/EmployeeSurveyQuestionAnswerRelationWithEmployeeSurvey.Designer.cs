using System;
using DAL.AdditionalHR.ApplicationContext;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;

#nullable disable

namespace Migrations.AdditionalHR.Migrations
{
    [DbContext(typeof(AdditionalHRContext))]
    [Migration("20251013095116_EmployeeSurveyQuestionAnswerRelationWithEmployeeSurvey")]
    partial class EmployeeSurveyQuestionAnswerRelationWithEmployeeSurvey
    {
        public EmployeeSurveyQuestionAnswerRelationWithEmployeeSurvey()
        {
        }

        /// <inheritdoc />
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
#pragma warning disable 612, 618
            modelBuilder
                .HasAnnotation("ProductVersion", "9.0.9")
                .HasAnnotation("Relational:MaxIdentifierLength", 128);

            SqlServerModelBuilderExtensions.UseIdentityColumns(modelBuilder, 1L, 1);

            modelBuilder.Entity("DAL.AdditionalHR.Entities.EmailTemplate", b =>
                {
                    b.Property<int>("EmailTemplateCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("EmailTemplateCode"), 1L, 1);

                    b.Property<string>("Arabic_Name")
                        .IsRequired()
                        .HasMaxLength(150)
                        .HasColumnType("nvarchar(150)");

                    b.Property<string>("Body")
                        .IsRequired()
                        .HasMaxLength(int.MaxValue)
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

                    b.HasKey("EmailTemplateCode");

                    b.HasIndex("EmailTemplateTypeCode");

                    b.ToTable("EmailTemplate", "dbo", t =>
                        {
                            t.ExcludeFromMigrations();
                        });
                });

            modelBuilder.Entity("DAL.AdditionalHR.Entities.EmailTemplateType", b =>
                {
                    b.Property<int>("EmailTemplateTypeCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("EmailTemplateTypeCode"), 1L, 1);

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

                    b.ToTable("EmailTemplateType", (string)null, t =>
                        {
                            t.ExcludeFromMigrations();
                        });
                });

            modelBuilder.Entity("DAL.AdditionalHR.Entities.EmployeeRuleFilter", b =>
                {
                    b.Property<int>("EmployeeRuleFilterId")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("EmployeeRuleFilterId"), 1L, 1);

                    b.Property<string>("Arabic_Name")
                        .IsRequired()
                        .HasColumnType("nvarchar(max)");

                    b.Property<string>("DepartmentCodes")
                        .IsRequired()
                        .HasColumnType("nvarchar(max)");

                    b.Property<string>("DivisionCodes")
                        .IsRequired()
                        .HasColumnType("nvarchar(max)");

                    b.Property<string>("EmployeeFilter")
                        .IsRequired()
                        .HasColumnType("nvarchar(max)");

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

                    b.HasKey("EmployeeRuleFilterId");

                    b.ToTable("EmployeeRuleFilter", (string)null, t =>
                        {
                            t.ExcludeFromMigrations();
                        });
                });

            modelBuilder.Entity("DAL.AdditionalHR.Entities.MultiChoiceAnswer", b =>
                {
                    b.Property<int>("MultiChoiceAnswerCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("MultiChoiceAnswerCode"), 1L, 1);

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

                    b.ToTable("Rec_MultiChoiceAnswer", "dbo", t =>
                        {
                            t.ExcludeFromMigrations();
                        });
                });

            modelBuilder.Entity("DAL.AdditionalHR.Entities.Notification", b =>
                {
                    b.Property<int>("NotificationCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("NotificationCode"), 1L, 1);

                    b.Property<string>("Body")
                        .IsRequired()
                        .HasColumnType("nvarchar(max)");

                    b.Property<int>("CreatedBy")
                        .HasColumnType("int");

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

                    b.ToTable("Notification", (string)null, t =>
                        {
                            t.ExcludeFromMigrations();
                        });
                });

            modelBuilder.Entity("DAL.AdditionalHR.Entities.NotificationUser", b =>
                {
                    b.Property<int>("NotificationUserCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("NotificationUserCode"), 1L, 1);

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

                    b.ToTable("NotificationUser", (string)null, t =>
                        {
                            t.ExcludeFromMigrations();
                        });
                });

            modelBuilder.Entity("DAL.AdditionalHR.Entities.QuestionTemplate", b =>
                {
                    b.Property<int>("QuestionTemplateCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("QuestionTemplateCode"), 1L, 1);

                    b.Property<bool>("IsActive")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("bit")
                        .HasDefaultValueSql("((1))");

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

                    b.Property<int?>("QuestionGrade")
                        .HasColumnType("int");

                    b.Property<int>("QuestionKind")
                        .HasColumnType("int");

                    b.Property<int>("QuestionTypeCode")
                        .HasColumnType("int");

                    b.Property<int?>("SystemMenuCode")
                        .HasColumnType("int");

                    b.HasKey("QuestionTemplateCode");

                    b.HasIndex("QuestionTypeCode");

                    b.ToTable("Rec_QuestionTemplate", (string)null, t =>
                        {
                            t.ExcludeFromMigrations();
                        });
                });

            modelBuilder.Entity("DAL.AdditionalHR.Entities.QuestionType", b =>
                {
                    b.Property<int>("QuestionTypeCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("QuestionTypeCode"), 1L, 1);

                    b.Property<string>("Arabic_Name")
                        .IsRequired()
                        .HasMaxLength(100)
                        .HasColumnType("nvarchar(100)");

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasMaxLength(100)
                        .HasColumnType("nvarchar(100)");

                    b.HasKey("QuestionTypeCode");

                    b.ToTable("Rec_QuestionType", "dbo", t =>
                        {
                            t.ExcludeFromMigrations();
                        });
                });

            modelBuilder.Entity("DAL.AdditionalHR.Entities.RatingAnswer", b =>
                {
                    b.Property<int>("RatingAnswerCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("RatingAnswerCode"), 1L, 1);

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

                    b.ToTable("Rec_RatingAnswer", "dbo", t =>
                        {
                            t.ExcludeFromMigrations();
                        });
                });

            modelBuilder.Entity("DAL.AdditionalHR.Entities.Survey.EmployeeSurvey", b =>
                {
                    b.Property<int>("EmployeeSurveyCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("EmployeeSurveyCode"), 1L, 1);

                    b.Property<int>("EmployeeCode")
                        .HasColumnType("int");

                    b.Property<int>("SurveyCode")
                        .HasColumnType("int");

                    b.HasKey("EmployeeSurveyCode");

                    b.HasIndex("EmployeeCode");

                    b.HasIndex("SurveyCode");

                    b.ToTable("EmployeeSurvey", "Survey");
                });

            modelBuilder.Entity("DAL.AdditionalHR.Entities.Survey.EmployeeSurveyQuestionAnswer", b =>
                {
                    b.Property<int>("EmployeeSurveyQuestionAnswerCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("EmployeeSurveyQuestionAnswerCode"), 1L, 1);

                    b.Property<int?>("AnswerGrade")
                        .HasColumnType("int");

                    b.Property<string>("AnswerText")
                        .IsRequired()
                        .HasMaxLength(1000)
                        .HasColumnType("nvarchar(1000)");

                    b.Property<int>("EmployeeSurveyCode")
                        .HasColumnType("int");

                    b.Property<bool?>("IsTrue")
                        .HasColumnType("bit");

                    b.Property<int>("QuestionTemplateCode")
                        .HasColumnType("int");

                    b.Property<int>("SurveyCode")
                        .HasColumnType("int");

                    b.HasKey("EmployeeSurveyQuestionAnswerCode");

                    b.HasIndex("EmployeeSurveyCode");

                    b.HasIndex("QuestionTemplateCode");

                    b.HasIndex("SurveyCode");

                    b.ToTable("EmployeeSurveyQuestionAnswer", "Survey");
                });

            modelBuilder.Entity("DAL.AdditionalHR.Entities.Survey.QuestionTemplateSurveyCategory", b =>
                {
                    b.Property<int>("SurveyCategoryCode")
                        .HasColumnType("int");

                    b.Property<int>("QuestionTemplateCode")
                        .HasColumnType("int");

                    b.HasKey("SurveyCategoryCode", "QuestionTemplateCode");

                    b.HasIndex("QuestionTemplateCode");

                    b.ToTable("QuestionTemplateSurveyCategory", (string)null, t =>
                        {
                            t.ExcludeFromMigrations();
                        });
                });

            modelBuilder.Entity("DAL.AdditionalHR.Entities.Survey.QuestionTemplateSurveyType", b =>
                {
                    b.Property<int>("SurveyTypeCode")
                        .HasColumnType("int");

                    b.Property<int>("QuestionTemplateCode")
                        .HasColumnType("int");

                    b.HasKey("SurveyTypeCode", "QuestionTemplateCode");

                    b.HasIndex("QuestionTemplateCode");

                    b.ToTable("QuestionTemplateSurveyType", (string)null, t =>
                        {
                            t.ExcludeFromMigrations();
                        });
                });

            modelBuilder.Entity("DAL.AdditionalHR.Entities.Survey.Survey", b =>
                {
                    b.Property<int>("SurveyCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("SurveyCode"), 1L, 1);

                    b.Property<string>("Arabic_Name")
                        .IsRequired()
                        .HasMaxLength(150)
                        .HasColumnType("nvarchar(150)");

                    b.Property<int>("EmployeeRuleFilterId")
                        .HasColumnType("int");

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

                    b.ToTable("Survey", "Survey");
                });

            modelBuilder.Entity("DAL.AdditionalHR.Entities.Survey.SurveyCategory", b =>
                {
                    b.Property<int>("SurveyCategoryCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("SurveyCategoryCode"), 1L, 1);

                    b.Property<string>("Arabic_Name")
                        .IsRequired()
                        .HasMaxLength(150)
                        .HasColumnType("nvarchar(150)");

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasMaxLength(150)
                        .HasColumnType("nvarchar(150)");

                    b.HasKey("SurveyCategoryCode");

                    b.ToTable("SurveyCategory", "Survey");
                });

            modelBuilder.Entity("DAL.AdditionalHR.Entities.Survey.SurveyQuestion", b =>
                {
                    b.Property<int>("SurveyQuestionCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("SurveyQuestionCode"), 1L, 1);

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

                    b.ToTable("SurveyQuestion", "Survey");
                });

            modelBuilder.Entity("DAL.AdditionalHR.Entities.Survey.SurveyType", b =>
                {
                    b.Property<int>("SurveyTypeCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("SurveyTypeCode"), 1L, 1);

                    b.Property<string>("Arabic_Name")
                        .IsRequired()
                        .HasMaxLength(150)
                        .HasColumnType("nvarchar(150)");

                    b.Property<bool>("Measurable")
                        .HasColumnType("bit");

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasMaxLength(150)
                        .HasColumnType("nvarchar(150)");

                    b.Property<bool>("WithoutCategories")
                        .HasColumnType("bit");

                    b.HasKey("SurveyTypeCode");

                    b.ToTable("SurveyType", "Survey");
                });

            modelBuilder.Entity("DAL.AdditionalHR.Entities.Survey.SurveyTypeCategory", b =>
                {
                    b.Property<int>("SurveyTypeCode")
                        .HasColumnType("int");

                    b.Property<int>("SurveyCategoryCode")
                        .HasColumnType("int");

                    b.HasKey("SurveyTypeCode", "SurveyCategoryCode");

                    b.HasIndex("SurveyCategoryCode");

                    b.ToTable("SurveyTypeCategory", "Survey");
                });

            modelBuilder.Entity("DAL.Recruitment.Entities.RankingAnswer", b =>
                {
                    b.Property<int>("RankingAnswerCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("RankingAnswerCode"), 1L, 1);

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

                    b.ToTable("Rec_RankingAnswer", "dbo", t =>
                        {
                            t.ExcludeFromMigrations();
                        });
                });

            modelBuilder.Entity("SharedKernel.Global.Entities.AppModule", b =>
                {
                    b.Property<int>("AppModuleCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("AppModuleCode"), 1L, 1);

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

                    b.ToTable("AppModule", (string)null, t =>
                        {
                            t.ExcludeFromMigrations();
                        });
                });

            modelBuilder.Entity("SharedKernel.Global.Entities.ConfigParameter", b =>
                {
                    b.Property<string>("ConfigKey")
                        .HasColumnType("nvarchar(450)");

                    b.Property<string>("Arabic_Name")
                        .HasMaxLength(150)
                        .HasColumnType("nvarchar(150)");

                    b.Property<int>("ConfigCategoryCode")
                        .HasColumnType("int");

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

                    b.ToTable("ConfigParameter", (string)null, t =>
                        {
                            t.ExcludeFromMigrations();
                        });
                });

            modelBuilder.Entity("SharedKernel.Global.Entities.Department", b =>
                {
                    b.Property<string>("DepartmentCode")
                        .HasMaxLength(20)
                        .HasColumnType("nvarchar(20)");

                    b.Property<string>("Arabic_Name")
                        .HasMaxLength(150)
                        .HasColumnType("nvarchar(150)");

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

                    b.HasIndex("DivisionCode");

                    b.ToTable("Departments", (string)null, t =>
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

                    b.ToTable("Divisions", (string)null, t =>
                        {
                            t.ExcludeFromMigrations();
                        });
                });

            modelBuilder.Entity("SharedKernel.Global.Entities.Employee", b =>
                {
                    b.Property<int>("EmployeeCode")
                        .HasColumnType("int");

                    b.Property<string>("AccountCode")
                        .ValueGeneratedOnAdd()
                        .HasMaxLength(15)
                        .HasColumnType("nvarchar(15)")
                        .HasDefaultValueSql("((0))");

                    b.Property<string>("AccountHours")
                        .HasMaxLength(15)
                        .HasColumnType("nvarchar(15)");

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

                    b.HasIndex("LocationCode");

                    b.HasIndex("SectionCode");

                    b.ToTable("Employees", (string)null, t =>
                        {
                            t.ExcludeFromMigrations();
                        });
                });

            modelBuilder.Entity("SharedKernel.Global.Entities.EmployeesExtend", b =>
                {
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

                    b.ToTable("EmployeesExtend", (string)null, t =>
                        {
                            t.ExcludeFromMigrations();
                        });
                });

            modelBuilder.Entity("SharedKernel.Global.Entities.HRStatus", b =>
                {
                    b.Property<int>("HRStatusCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("HRStatusCode"), 1L, 1);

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

                    b.ToTable("HRStatus", (string)null, t =>
                        {
                            t.ExcludeFromMigrations();
                        });
                });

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

                    b.ToTable("Levels", (string)null, t =>
                        {
                            t.ExcludeFromMigrations();
                        });
                });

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

                    b.ToTable("Location", (string)null, t =>
                        {
                            t.ExcludeFromMigrations();
                        });
                });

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

                    b.ToTable("Positions", (string)null, t =>
                        {
                            t.ExcludeFromMigrations();
                        });
                });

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

                    b.ToTable("Sections", (string)null, t =>
                        {
                            t.ExcludeFromMigrations();
                        });
                });

            modelBuilder.Entity("SharedKernel.Global.Entities.SecurityUser", b =>
                {
                    b.Property<int>("SecurityUserCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("SecurityUserCode"), 1L, 1);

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

                    b.ToTable("SecurityUser", (string)null, t =>
                        {
                            t.ExcludeFromMigrations();
                        });
                });

            modelBuilder.Entity("SharedKernel.Global.Entities.SystemMenu", b =>
                {
                    b.Property<int>("SystemMenuCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("SystemMenuCode"), 1L, 1);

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

                    b.ToTable("SystemMenu", (string)null, t =>
                        {
                            t.ExcludeFromMigrations();
                        });
                });

            modelBuilder.Entity("DAL.AdditionalHR.Entities.EmailTemplate", b =>
                {
                    b.HasOne("DAL.AdditionalHR.Entities.EmailTemplateType", "EmailTemplateType")
                        .WithMany("EmailTemplates")
                        .HasForeignKey("EmailTemplateTypeCode")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("EmailTemplateType");
                });

            modelBuilder.Entity("DAL.AdditionalHR.Entities.MultiChoiceAnswer", b =>
                {
                    b.HasOne("DAL.AdditionalHR.Entities.QuestionTemplate", "QuestionTemplateNavigation")
                        .WithMany("MultiChoiceAnswers")
                        .HasForeignKey("QuestionTemplateCode")
                        .IsRequired()
                        .HasConstraintName("FK_Rec_MultiChoiceAnswer_Rec_QuestionTemplate");

                    b.Navigation("QuestionTemplateNavigation");
                });

            modelBuilder.Entity("DAL.AdditionalHR.Entities.NotificationUser", b =>
                {
                    b.HasOne("DAL.AdditionalHR.Entities.Notification", "Notification")
                        .WithMany("NotificationUsers")
                        .HasForeignKey("NotificationCode")
                        .IsRequired()
                        .HasConstraintName("FK_NotificationUser_Notification");

                    b.Navigation("Notification");
                });

            modelBuilder.Entity("DAL.AdditionalHR.Entities.QuestionTemplate", b =>
                {
                    b.HasOne("DAL.AdditionalHR.Entities.QuestionType", "QuestionTypeNavigation")
                        .WithMany("QuestionTemplates")
                        .HasForeignKey("QuestionTypeCode")
                        .IsRequired()
                        .HasConstraintName("FK_Rec_QuestionTemplate_Rec_QuestionType");

                    b.OwnsOne("SharedKernel.Global.Entities.CreateModify", "Audit", b1 =>
                        {
                            b1.Property<int>("QuestionTemplateCode")
                                .HasColumnType("int");

                            b1.Property<int>("CreatedBy")
                                .ValueGeneratedOnAdd()
                                .HasColumnType("int")
                                .HasDefaultValueSql("((1))");

                            b1.Property<DateTime>("CreationDate")
                                .ValueGeneratedOnAdd()
                                .HasColumnType("datetime")
                                .HasDefaultValueSql("getdate()");

                            b1.Property<DateTime?>("ModificationDate")
                                .HasColumnType("datetime");

                            b1.Property<int?>("ModifiedBy")
                                .HasColumnType("int");

                            b1.HasKey("QuestionTemplateCode");

                            b1.ToTable("Rec_QuestionTemplate");

                            b1.WithOwner()
                                .HasForeignKey("QuestionTemplateCode");
                        });

                    b.Navigation("Audit")
                        .IsRequired();

                    b.Navigation("QuestionTypeNavigation");
                });

            modelBuilder.Entity("DAL.AdditionalHR.Entities.RatingAnswer", b =>
                {
                    b.HasOne("DAL.AdditionalHR.Entities.QuestionTemplate", "QuestionTemplateNavigation")
                        .WithMany("RatingAnswers")
                        .HasForeignKey("QuestionTemplateCode")
                        .IsRequired()
                        .HasConstraintName("FK_Rec_RatingAnswers_Rec_QuestionTemplate");

                    b.Navigation("QuestionTemplateNavigation");
                });

            modelBuilder.Entity("DAL.AdditionalHR.Entities.Survey.EmployeeSurvey", b =>
                {
                    b.HasOne("SharedKernel.Global.Entities.Employee", "Employee")
                        .WithMany()
                        .HasForeignKey("EmployeeCode")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.HasOne("DAL.AdditionalHR.Entities.Survey.Survey", "Survey")
                        .WithMany("EmployeeSurveys")
                        .HasForeignKey("SurveyCode")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("Employee");

                    b.Navigation("Survey");
                });

            modelBuilder.Entity("DAL.AdditionalHR.Entities.Survey.EmployeeSurveyQuestionAnswer", b =>
                {
                    b.HasOne("DAL.AdditionalHR.Entities.Survey.EmployeeSurvey", "EmployeeSurvey")
                        .WithMany("EmployeeSurveyQuestionAnswer")
                        .HasForeignKey("EmployeeSurveyCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.HasOne("DAL.AdditionalHR.Entities.QuestionTemplate", "QuestionTemplate")
                        .WithMany()
                        .HasForeignKey("QuestionTemplateCode")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.HasOne("DAL.AdditionalHR.Entities.Survey.Survey", "Survey")
                        .WithMany("EmployeeSurveyQuestionAnswer")
                        .HasForeignKey("SurveyCode")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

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

                            b1.ToTable("EmployeeSurveyQuestionAnswer", "Survey");

                            b1.WithOwner()
                                .HasForeignKey("EmployeeSurveyQuestionAnswerCode");
                        });

                    b.Navigation("Audit")
                        .IsRequired();

                    b.Navigation("EmployeeSurvey");

                    b.Navigation("QuestionTemplate");

                    b.Navigation("Survey");
                });

            modelBuilder.Entity("DAL.AdditionalHR.Entities.Survey.QuestionTemplateSurveyCategory", b =>
                {
                    b.HasOne("DAL.AdditionalHR.Entities.QuestionTemplate", "QuestionTemplate")
                        .WithMany()
                        .HasForeignKey("QuestionTemplateCode")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.HasOne("DAL.AdditionalHR.Entities.Survey.SurveyCategory", "SurveyCategory")
                        .WithMany()
                        .HasForeignKey("SurveyCategoryCode")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("QuestionTemplate");

                    b.Navigation("SurveyCategory");
                });

            modelBuilder.Entity("DAL.AdditionalHR.Entities.Survey.QuestionTemplateSurveyType", b =>
                {
                    b.HasOne("DAL.AdditionalHR.Entities.QuestionTemplate", "QuestionTemplate")
                        .WithMany()
                        .HasForeignKey("QuestionTemplateCode")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.HasOne("DAL.AdditionalHR.Entities.Survey.SurveyType", "SurveyType")
                        .WithMany()
                        .HasForeignKey("SurveyTypeCode")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("QuestionTemplate");

                    b.Navigation("SurveyType");
                });

            modelBuilder.Entity("DAL.AdditionalHR.Entities.Survey.Survey", b =>
                {
                    b.HasOne("DAL.AdditionalHR.Entities.EmployeeRuleFilter", "EmployeeRuleFilter")
                        .WithMany()
                        .HasForeignKey("EmployeeRuleFilterId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.HasOne("DAL.AdditionalHR.Entities.Survey.SurveyType", "SurveyType")
                        .WithMany("Surveys")
                        .HasForeignKey("SurveyTypeCode")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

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

                            b1.ToTable("Survey", "Survey");

                            b1.WithOwner()
                                .HasForeignKey("SurveyCode");
                        });

                    b.Navigation("Audit")
                        .IsRequired();

                    b.Navigation("EmployeeRuleFilter");

                    b.Navigation("SurveyType");
                });

            modelBuilder.Entity("DAL.AdditionalHR.Entities.Survey.SurveyCategory", b =>
                {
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

                            b1.ToTable("SurveyCategory", "Survey");

                            b1.WithOwner()
                                .HasForeignKey("SurveyCategoryCode");
                        });

                    b.Navigation("Audit")
                        .IsRequired();
                });

            modelBuilder.Entity("DAL.AdditionalHR.Entities.Survey.SurveyQuestion", b =>
                {
                    b.HasOne("DAL.AdditionalHR.Entities.QuestionTemplate", "QuestionTemplate")
                        .WithMany()
                        .HasForeignKey("QuestionTemplateCode")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.HasOne("DAL.AdditionalHR.Entities.Survey.SurveyCategory", "SurveyCategory")
                        .WithMany("SurveyQuestions")
                        .HasForeignKey("SurveyCategoryCode");

                    b.HasOne("DAL.AdditionalHR.Entities.Survey.Survey", "Survey")
                        .WithMany("SurveyQuestions")
                        .HasForeignKey("SurveyCode")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("QuestionTemplate");

                    b.Navigation("Survey");

                    b.Navigation("SurveyCategory");
                });

            modelBuilder.Entity("DAL.AdditionalHR.Entities.Survey.SurveyType", b =>
                {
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

                            b1.ToTable("SurveyType", "Survey");

                            b1.WithOwner()
                                .HasForeignKey("SurveyTypeCode");
                        });

                    b.Navigation("Audit")
                        .IsRequired();
                });

            modelBuilder.Entity("DAL.AdditionalHR.Entities.Survey.SurveyTypeCategory", b =>
                {
                    b.HasOne("DAL.AdditionalHR.Entities.Survey.SurveyCategory", "SurveyCategory")
                        .WithMany("SurveyTypeCategories")
                        .HasForeignKey("SurveyCategoryCode")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.HasOne("DAL.AdditionalHR.Entities.Survey.SurveyType", "SurveyType")
                        .WithMany("SurveyTypeCategories")
                        .HasForeignKey("SurveyTypeCode")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("SurveyCategory");

                    b.Navigation("SurveyType");
                });

            modelBuilder.Entity("DAL.Recruitment.Entities.RankingAnswer", b =>
                {
                    b.HasOne("DAL.AdditionalHR.Entities.QuestionTemplate", "QuestionTemplateNavigation")
                        .WithMany("RankingAnswers")
                        .HasForeignKey("QuestionTemplateCode")
                        .IsRequired()
                        .HasConstraintName("FK_Rec_RankingAnswers_Rec_QuestionTemplate");

                    b.Navigation("QuestionTemplateNavigation");
                });

            modelBuilder.Entity("SharedKernel.Global.Entities.Department", b =>
                {
                    b.HasOne("SharedKernel.Global.Entities.Division", "Division")
                        .WithMany("Departments")
                        .HasForeignKey("DivisionCode")
                        .HasConstraintName("FK_Departments_Divisions");

                    b.Navigation("Division");
                });

            modelBuilder.Entity("SharedKernel.Global.Entities.Employee", b =>
                {
                    b.HasOne("SharedKernel.Global.Entities.Location", "Location")
                        .WithMany("Employees")
                        .HasForeignKey("LocationCode")
                        .HasConstraintName("FK_Employees_Location");

                    b.HasOne("SharedKernel.Global.Entities.Section", "Section")
                        .WithMany("Employees")
                        .HasForeignKey("SectionCode")
                        .HasConstraintName("FK_Employees_Sections");

                    b.Navigation("Location");

                    b.Navigation("Section");
                });

            modelBuilder.Entity("SharedKernel.Global.Entities.EmployeesExtend", b =>
                {
                    b.HasOne("SharedKernel.Global.Entities.Employee", "EmployeeExtend")
                        .WithOne("EmployeesExtend")
                        .HasForeignKey("SharedKernel.Global.Entities.EmployeesExtend", "EmployeeExtendCode")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired()
                        .HasConstraintName("FK_EmployeesExtend_Employees");

                    b.Navigation("EmployeeExtend");
                });

            modelBuilder.Entity("SharedKernel.Global.Entities.Section", b =>
                {
                    b.HasOne("SharedKernel.Global.Entities.Department", "Department")
                        .WithMany("Sections")
                        .HasForeignKey("DepartmentCode")
                        .HasConstraintName("FK_Sections_Departments");

                    b.Navigation("Department");
                });

            modelBuilder.Entity("DAL.AdditionalHR.Entities.EmailTemplateType", b =>
                {
                    b.Navigation("EmailTemplates");
                });

            modelBuilder.Entity("DAL.AdditionalHR.Entities.Notification", b =>
                {
                    b.Navigation("NotificationUsers");
                });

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

            modelBuilder.Entity("DAL.AdditionalHR.Entities.Survey.EmployeeSurvey", b =>
                {
                    b.Navigation("EmployeeSurveyQuestionAnswer");
                });

            modelBuilder.Entity("DAL.AdditionalHR.Entities.Survey.Survey", b =>
                {
                    b.Navigation("EmployeeSurveyQuestionAnswer");

                    b.Navigation("EmployeeSurveys");

                    b.Navigation("SurveyQuestions");
                });

            modelBuilder.Entity("DAL.AdditionalHR.Entities.Survey.SurveyCategory", b =>
                {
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
