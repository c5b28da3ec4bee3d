using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Migrations.Training.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(DAL.Training.ApplicationContext.TrainingContext))]
    [Migration("20250806081305_ModifyCourseTableCoursePlanTable")]
    public partial class ModifyCourseTableCoursePlanTable : Migration
    {
        /// <inheritdoc />
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
#pragma warning disable 612, 618
            // Proxies:LazyLoading is on and Proxies:ChangeTracking is off, so navigations load on
            // first access through proxies while changes are still found by snapshot comparison.
            // MaxIdentifierLength 128 is the SQL Server limit that EF uses when it shortens long
            // key, index and constraint names.
            modelBuilder
                .HasAnnotation("ProductVersion", "7.0.10")
                .HasAnnotation("Proxies:ChangeTracking", false)
                .HasAnnotation("Proxies:CheckEquality", false)
                .HasAnnotation("Proxies:LazyLoading", true)
                .HasAnnotation("Relational:MaxIdentifierLength", 128);

            // Every int key below marked with UseIdentityColumn is filled by SQL Server on insert.
            // The application must leave these keys at 0 when adding a row, because a non-zero
            // value is sent as an explicit insert and identity insert is off.
            SqlServerModelBuilderExtensions.UseIdentityColumns(modelBuilder);

            modelBuilder.Entity("DAL.Training.Entities.AcademicYear", b =>
                {
                    b.Property<int>("AcademicYearCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("AcademicYearCode"));

                    b.Property<string>("Arabic_Name")
                        .IsRequired()
                        .HasMaxLength(150)
                        .HasColumnType("nvarchar(150)");

                    b.Property<bool>("IsActive")
                        .HasColumnType("bit");

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasMaxLength(150)
                        .HasColumnType("nvarchar(150)");

                    b.HasKey("AcademicYearCode");

                    // Training-owned tables live in the "Training" schema, so they do not clash
                    // with same-named shared tables in the default schema.
                    b.ToTable("AcademicYears", "Training");
                });

            modelBuilder.Entity("DAL.Training.Entities.Course", b =>
                {
                    b.Property<int>("CourseCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("CourseCode"));

                    b.Property<int?>("AcademicYearCode")
                        .HasColumnType("int");

                    b.Property<string>("Arabic_Name")
                        .IsRequired()
                        .HasMaxLength(150)
                        .HasColumnType("nvarchar(150)");

                    b.Property<int>("CourseCategoryCode")
                        .HasColumnType("int");

                    b.Property<string>("CourseContents")
                        .HasMaxLength(500)
                        .HasColumnType("nvarchar(500)");

                    b.Property<string>("CourseDescription")
                        .HasMaxLength(500)
                        .HasColumnType("nvarchar(500)");

                    b.Property<string>("CourseInfo")
                        .HasMaxLength(500)
                        .HasColumnType("nvarchar(500)");

                    b.Property<int>("CourseLevel")
                        .HasColumnType("int");

                    b.Property<string>("CourseRequirments")
                        .HasMaxLength(500)
                        .HasColumnType("nvarchar(500)");

                    // CoverPhotoFileName holds only a file name of up to 50 characters. Longer
                    // names are rejected by the column.
                    b.Property<string>("CoverPhotoFileName")
                        .HasMaxLength(50)
                        .HasColumnType("nvarchar(50)");

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasMaxLength(150)
                        .HasColumnType("nvarchar(150)");

                    b.HasKey("CourseCode");

                    b.HasIndex("AcademicYearCode");

                    b.HasIndex("CourseCategoryCode");

                    b.ToTable("Courses", "Training");
                });

            modelBuilder.Entity("DAL.Training.Entities.CourseCategory", b =>
                {
                    b.Property<int>("CourseCategoryCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("CourseCategoryCode"));

                    b.Property<string>("Arabic_Name")
                        .IsRequired()
                        .HasMaxLength(150)
                        .HasColumnType("nvarchar(150)");

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasMaxLength(150)
                        .HasColumnType("nvarchar(150)");

                    b.HasKey("CourseCategoryCode");

                    b.ToTable("CourseCategories", "Training");
                });

            modelBuilder.Entity("DAL.Training.Entities.CourseMedia", b =>
                {
                    b.Property<int>("CourseMediaCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("CourseMediaCode"));

                    b.Property<int>("CourseCode")
                        .HasColumnType("int");

                    b.Property<string>("Description")
                        .HasMaxLength(500)
                        .HasColumnType("nvarchar(500)");

                    // FileName and Link are both optional. A media row may hold a stored file, an
                    // external link, both or neither; only Title is required.
                    b.Property<string>("FileName")
                        .HasMaxLength(50)
                        .HasColumnType("nvarchar(50)");

                    b.Property<string>("Link")
                        .HasMaxLength(500)
                        .HasColumnType("nvarchar(500)");

                    b.Property<string>("Title")
                        .IsRequired()
                        .HasMaxLength(150)
                        .HasColumnType("nvarchar(150)");

                    b.HasKey("CourseMediaCode");

                    b.HasIndex("CourseCode");

                    b.ToTable("CourseMedias", "Training");
                });

            modelBuilder.Entity("DAL.Training.Entities.CourseOutLine", b =>
                {
                    // The Guid key has ValueGeneratedOnAdd without an identity column, so EF
                    // creates the Guid on the client when the entity is added. A caller may also
                    // set it beforehand, for example to link children to a parent in the same
                    // save.
                    b.Property<Guid>("CourseOutLineCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("uniqueidentifier");

                    b.Property<string>("Arabic_Name")
                        .IsRequired()
                        .HasMaxLength(150)
                        .HasColumnType("nvarchar(150)");

                    b.Property<int>("CourseCode")
                        .HasColumnType("int");

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasMaxLength(150)
                        .HasColumnType("nvarchar(150)");

                    b.Property<Guid?>("ParentCode")
                        .HasColumnType("uniqueidentifier");

                    b.HasKey("CourseOutLineCode");

                    b.HasIndex("CourseCode");

                    b.HasIndex("ParentCode");

                    b.ToTable("CourseOutLines", "Training");
                });

            modelBuilder.Entity("DAL.Training.Entities.CoursePlan", b =>
                {
                    b.Property<int>("CoursePlanCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("CoursePlanCode"));

                    // Capacity and CapacityWaitingList are separate counts. The model does not
                    // limit the number of registration rows to either of them.
                    b.Property<int>("Capacity")
                        .HasColumnType("int");

                    b.Property<int>("CapacityWaitingList")
                        .HasColumnType("int");

                    b.Property<int>("CourseCode")
                        .HasColumnType("int");

                    b.Property<string>("CoursePlanContents")
                        .IsRequired()
                        .HasMaxLength(500)
                        .HasColumnType("nvarchar(500)");

                    b.Property<int>("CoursePlanNumber")
                        .HasColumnType("int");

                    b.Property<string>("CoursePlanRequirments")
                        .IsRequired()
                        .HasMaxLength(500)
                        .HasColumnType("nvarchar(500)");

                    b.Property<int>("DaysCount")
                        .HasColumnType("int");

                    b.Property<int?>("ExternalTrainerCode")
                        .HasColumnType("int");

                    // Fees, MaxDegree and SuccessDegree are float columns and map to double. They
                    // are optional, so a plan without grades can leave them null, which
                    // IsHasDegrees appears to accompany.
                    b.Property<double?>("Fees")
                        .HasColumnType("float");

                    // FromDate and ToDate are SQL date columns, so any time part on the DateTime
                    // is dropped on save. Nothing here checks that ToDate is on or after FromDate.
                    b.Property<DateTime>("FromDate")
                        .HasColumnType("date");

                    b.Property<int?>("InternalTrainerCode")
                        .HasColumnType("int");

                    // With a store default of false and ValueGeneratedOnAdd, EF treats the CLR
                    // default false as "not set" and omits the column, so the database fills in
                    // false. The outcome is the same; only true is ever sent explicitly.
                    b.Property<bool>("IsDependOnEmployee")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("bit")
                        .HasDefaultValue(false);

                    b.Property<bool>("IsEvaluatedAfterFinish")
                        .HasColumnType("bit");

                    b.Property<bool>("IsForAllCompany")
                        .HasColumnType("bit");

                    b.Property<bool>("IsHasDegrees")
                        .HasColumnType("bit");

                    b.Property<int>("LanguageCode")
                        .HasColumnType("int");

                    b.Property<string>("Location")
                        .IsRequired()
                        .HasMaxLength(200)
                        .HasColumnType("nvarchar(200)");

                    b.Property<string>("LocationAddress")
                        .IsRequired()
                        .HasMaxLength(200)
                        .HasColumnType("nvarchar(200)");

                    b.Property<string>("LocationMapLink")
                        .IsRequired()
                        .HasMaxLength(500)
                        .HasColumnType("nvarchar(500)");

                    b.Property<double?>("MaxDegree")
                        .HasColumnType("float");

                    // MinimumAttendanceDaysCount and DaysCount are plain ints with no range check
                    // in the model. For example, DaysCount 5 with a minimum of 4 permits one
                    // missed day, but that rule lives in the application.
                    b.Property<int>("MinimumAttendanceDaysCount")
                        .HasColumnType("int");

                    // PublishBeforeStartDaysCount and RegisterBeforeStartDaysCount are nullable.
                    // Null means no offset is stored; it is not the same as 0, which would mean
                    // the start day itself.
                    b.Property<int?>("PublishBeforeStartDaysCount")
                        .HasColumnType("int");

                    b.Property<int?>("RegisterBeforeStartDaysCount")
                        .HasColumnType("int");

                    // SemesterTypes is a string of up to 50 characters, and its format is not
                    // defined in this model.
                    b.Property<string>("SemesterTypes")
                        .HasMaxLength(50)
                        .HasColumnType("nvarchar(50)");

                    b.Property<int>("Status")
                        .HasColumnType("int");

                    b.Property<double?>("SuccessDegree")
                        .HasColumnType("float");

                    b.Property<DateTime>("ToDate")
                        .HasColumnType("date");

                    b.HasKey("CoursePlanCode");

                    b.HasIndex("CourseCode");

                    b.HasIndex("ExternalTrainerCode");

                    b.HasIndex("InternalTrainerCode");

                    b.HasIndex("LanguageCode");

                    b.ToTable("CoursePlans", "Training");
                });

            // CoursePlanEmployee has no Audit columns, unlike most training tables, so rows carry
            // no creator or dates.
            modelBuilder.Entity("DAL.Training.Entities.CoursePlanEmployee", b =>
                {
                    b.Property<int>("CoursePlanEmployeeCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("CoursePlanEmployeeCode"));

                    b.Property<int>("CoursePlanCode")
                        .HasColumnType("int");

                    b.Property<int>("EmployeeCode")
                        .HasColumnType("int");

                    b.HasKey("CoursePlanEmployeeCode");

                    // The indexes on CoursePlanCode and EmployeeCode are not unique. The same
                    // employee can therefore be linked to one plan more than once unless the
                    // application prevents it. The same applies to registrations, degrees and
                    // attendances.
                    b.HasIndex("CoursePlanCode");

                    b.HasIndex("EmployeeCode");

                    b.ToTable("CoursePlanEmployees", "Training");
                });

            modelBuilder.Entity("DAL.Training.Entities.CoursePlanEmployeeDegree", b =>
                {
                    b.Property<int>("CoursePlanEmployeeDegreeCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("CoursePlanEmployeeDegreeCode"));

                    b.Property<int>("CoursePlanCode")
                        .HasColumnType("int");

                    // Degree is required here while MaxDegree and SuccessDegree on the plan are
                    // optional, so a degree row can exist for a plan with no maximum set.
                    b.Property<double>("Degree")
                        .HasColumnType("float");

                    b.Property<int>("EmployeeCode")
                        .HasColumnType("int");

                    b.HasKey("CoursePlanEmployeeDegreeCode");

                    b.HasIndex("CoursePlanCode");

                    b.HasIndex("EmployeeCode");

                    b.ToTable("CoursePlanEmployeeDegrees", "Training");
                });

            modelBuilder.Entity("DAL.Training.Entities.CoursePlanLevel", b =>
                {
                    b.Property<int>("CoursePlanLevelCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("CoursePlanLevelCode"));

                    b.Property<int>("CoursePlanCode")
                        .HasColumnType("int");

                    b.Property<string>("DescriptionAr")
                        .HasMaxLength(500)
                        .HasColumnType("nvarchar(500)");

                    b.Property<string>("DescriptionEn")
                        .HasMaxLength(500)
                        .HasColumnType("nvarchar(500)");

                    // LevelCode is byte/tinyint to match the Level key exactly; a foreign key
                    // needs identical types. Valid values are 0 to 255.
                    b.Property<byte>("LevelCode")
                        .HasColumnType("tinyint");

                    b.HasKey("CoursePlanLevelCode");

                    b.HasIndex("CoursePlanCode");

                    b.HasIndex("LevelCode");

                    b.ToTable("CoursePlanLevels", "Training");
                });

            modelBuilder.Entity("DAL.Training.Entities.CoursePlanMedia", b =>
                {
                    b.Property<int>("CoursePlanMediaCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("CoursePlanMediaCode"));

                    // CourseMediaCode is nullable: a plan media row can copy an item from its
                    // course's media or stand alone with its own Title, FileName and Link.
                    b.Property<int?>("CourseMediaCode")
                        .HasColumnType("int");

                    b.Property<int>("CoursePlanCode")
                        .HasColumnType("int");

                    b.Property<string>("Description")
                        .HasMaxLength(500)
                        .HasColumnType("nvarchar(500)");

                    b.Property<string>("FileName")
                        .HasMaxLength(50)
                        .HasColumnType("nvarchar(50)");

                    b.Property<string>("Link")
                        .HasMaxLength(500)
                        .HasColumnType("nvarchar(500)");

                    b.Property<string>("Title")
                        .IsRequired()
                        .HasMaxLength(150)
                        .HasColumnType("nvarchar(150)");

                    b.HasKey("CoursePlanMediaCode");

                    b.HasIndex("CourseMediaCode");

                    b.HasIndex("CoursePlanCode");

                    b.ToTable("CoursePlanMedias", "Training");
                });

            modelBuilder.Entity("DAL.Training.Entities.CoursePlanOutLine", b =>
                {
                    b.Property<Guid>("CoursePlanOutLineCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("uniqueidentifier");

                    b.Property<string>("Arabic_Name")
                        .IsRequired()
                        .HasMaxLength(150)
                        .HasColumnType("nvarchar(150)");

                    b.Property<int>("CoursePlanCode")
                        .HasColumnType("int");

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasMaxLength(150)
                        .HasColumnType("nvarchar(150)");

                    b.Property<Guid?>("ParentCode")
                        .HasColumnType("uniqueidentifier");

                    b.HasKey("CoursePlanOutLineCode");

                    b.HasIndex("CoursePlanCode");

                    b.HasIndex("ParentCode");

                    b.ToTable("CoursePlanOutLines", "Training");
                });

            modelBuilder.Entity("DAL.Training.Entities.CoursePlanPosition", b =>
                {
                    b.Property<int>("CoursePlanPositionCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("CoursePlanPositionCode"));

                    b.Property<int>("CoursePlanCode")
                        .HasColumnType("int");

                    // PositionCode is nvarchar(30) to match the key of Positions. A shorter or
                    // differently typed column could not hold the foreign key.
                    b.Property<string>("PositionCode")
                        .IsRequired()
                        .HasColumnType("nvarchar(30)");

                    b.HasKey("CoursePlanPositionCode");

                    b.HasIndex("CoursePlanCode");

                    b.HasIndex("PositionCode");

                    b.ToTable("CoursePlanPositions", "Training");
                });

            modelBuilder.Entity("DAL.Training.Entities.CoursePlanRegistration", b =>
                {
                    b.Property<int>("CoursePlanRegistrationCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("CoursePlanRegistrationCode"));

                    b.Property<int>("CoursePlanCode")
                        .HasColumnType("int");

                    b.Property<int>("EmployeeCode")
                        .HasColumnType("int");

                    // RegistrationStatus is stored as an int as well, so the same renumbering
                    // caution applies.
                    b.Property<int>("RegistrationStatus")
                        .HasColumnType("int");

                    b.HasKey("CoursePlanRegistrationCode");

                    b.HasIndex("CoursePlanCode");

                    b.HasIndex("EmployeeCode");

                    b.ToTable("CoursePlanRegistrations", "Training");
                });

            modelBuilder.Entity("DAL.Training.Entities.CoursePlanSection", b =>
                {
                    b.Property<int>("CoursePlanSectionCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("CoursePlanSectionCode"));

                    b.Property<int>("CoursePlanCode")
                        .HasColumnType("int");

                    // IsForAllPositions on a section row shows whether the plan targets every
                    // position in that section, as opposed to only the positions listed in
                    // CoursePlanPositions.
                    b.Property<bool>("IsForAllPositions")
                        .HasColumnType("bit");

                    // SectionCode is nvarchar(20) to match the Sections key.
                    b.Property<string>("SectionCode")
                        .IsRequired()
                        .HasColumnType("nvarchar(20)");

                    b.HasKey("CoursePlanSectionCode");

                    b.HasIndex("CoursePlanCode");

                    b.HasIndex("SectionCode");

                    b.ToTable("CoursePlanSections", "Training");
                });

            modelBuilder.Entity("DAL.Training.Entities.CoursePlanSession", b =>
                {
                    b.Property<int>("CoursePlanSessionCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("CoursePlanSessionCode"));

                    b.Property<int>("CoursePlanCode")
                        .HasColumnType("int");

                    // SessionDate holds the day and FromTime and ToTime hold times of day (SQL
                    // time). For example, 09:00 to 12:30 lasts 3.5 hours. Nothing here checks that
                    // ToTime is later than FromTime, so a session that crosses midnight cannot be
                    // stored as one row.
                    b.Property<TimeSpan>("FromTime")
                        .HasColumnType("time");

                    b.Property<DateTime>("SessionDate")
                        .HasColumnType("date");

                    b.Property<TimeSpan>("ToTime")
                        .HasColumnType("time");

                    b.HasKey("CoursePlanSessionCode");

                    b.HasIndex("CoursePlanCode");

                    b.ToTable("CoursePlanSessions", "Training");
                });

            modelBuilder.Entity("DAL.Training.Entities.CoursePlanSessionAttendance", b =>
                {
                    b.Property<int>("CoursePlanSessionAttendanceCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("CoursePlanSessionAttendanceCode"));

                    b.Property<int>("CoursePlanSessionCode")
                        .HasColumnType("int");

                    b.Property<int>("EmployeeCode")
                        .HasColumnType("int");

                    // Status is an int, which suggests an enum stored by its numeric value.
                    // Renumbering the enum members would change the meaning of rows already
                    // stored.
                    b.Property<int>("Status")
                        .HasColumnType("int");

                    b.HasKey("CoursePlanSessionAttendanceCode");

                    b.HasIndex("CoursePlanSessionCode");

                    b.HasIndex("EmployeeCode");

                    b.ToTable("CoursePlanSessionAttendances", "Training");
                });

            modelBuilder.Entity("DAL.Training.Entities.Notification", b =>
                {
                    b.Property<int>("NotificationCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("NotificationCode"));

                    b.Property<string>("Body")
                        .HasColumnType("nvarchar(max)");

                    b.Property<int>("CreatedBy")
                        .HasColumnType("int");

                    b.Property<DateTime>("CreationDate")
                        .HasColumnType("datetime2");

                    b.Property<int?>("EntityCode")
                        .HasColumnType("int");

                    b.Property<bool>("IsClosed")
                        .HasColumnType("bit");

                    b.Property<int>("NotificationTypeCode")
                        .HasColumnType("int");

                    b.Property<string>("NotificationUrl")
                        .HasColumnType("nvarchar(max)");

                    b.Property<string>("Subject")
                        .HasColumnType("nvarchar(max)");

                    b.HasKey("NotificationCode");

                    // ExcludeFromMigrations keeps the table mapped for queries and saves, but no
                    // migration ever creates, alters or drops it. A change to the real
                    // Notification table must be made outside this context's migrations, and this
                    // mapping must then be kept in step by hand. Passing a null schema means the
                    // database user's default schema, not "Training".
                    b.ToTable("Notification", (string)null, t =>
                        {
                            t.ExcludeFromMigrations();
                        });
                });

            modelBuilder.Entity("DAL.Training.Entities.NotificationUser", b =>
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

                    // NotificationUser is excluded in the same way. Its foreign key to
                    // Notification is modelled only so EF can order inserts and deletes; no
                    // constraint is created from here.
                    b.ToTable("NotificationUser", (string)null, t =>
                        {
                            t.ExcludeFromMigrations();
                        });
                });

            modelBuilder.Entity("DAL.Training.Entities.Trainer", b =>
                {
                    b.Property<int>("TrainerCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("TrainerCode"));

                    b.Property<string>("Arabic_Name")
                        .IsRequired()
                        .HasMaxLength(150)
                        .HasColumnType("nvarchar(150)");

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasMaxLength(150)
                        .HasColumnType("nvarchar(150)");

                    // SecurityUserCode is indexed but not unique, so two trainers may share one
                    // user.
                    b.Property<int?>("SecurityUserCode")
                        .HasColumnType("int");

                    b.HasKey("TrainerCode");

                    b.HasIndex("SecurityUserCode");

                    b.ToTable("Trainers", "Training");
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

                    // AppModule is a shared table read through this context and is never migrated
                    // here.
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

                    // ConfigParameter is keyed by a string, so no value is generated for its key
                    // and every row needs an explicit, unique ConfigKey. nvarchar(450) keeps the
                    // key within SQL Server's index key size limit.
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

                    // The shared HR tables from here to SystemMenu are mapped only so that
                    // training rows can reference and join them. Migrations of this context never
                    // touch them.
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
                    // EmployeeCode has no ValueGeneratedOnAdd, so the caller supplies the key.
                    // This differs from the identity keys of the training tables.
                    b.Property<int>("EmployeeCode")
                        .HasColumnType("int");

                    // For these shared columns, ValueGeneratedOnAdd plus a SQL default means EF
                    // omits a null value on insert and the database default is written instead.
                    // Through this model a null therefore cannot be inserted into them; it can
                    // only be set by a later update.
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

                    // IsInternalTrainer defaults to false in the same way as IsDependOnEmployee.
                    // Only true values are sent on insert.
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

                    // The employee's PositionCode is nvarchar(3) and has no foreign key in this
                    // model, unlike the nvarchar(30) key of Positions.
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

                    // Employees is excluded from migrations, yet several training tables hold
                    // required foreign keys to it. Those constraints can be created only if the
                    // Employees table and its key already exist in the target database before the
                    // training migrations run.
                    b.ToTable("Employees", (string)null, t =>
                        {
                            t.ExcludeFromMigrations();
                        });
                });

            modelBuilder.Entity("SharedKernel.Global.Entities.EmployeesExtend", b =>
                {
                    // The key is not generated. It must equal an existing EmployeeCode.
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

                    // HRStatusCode is an identity column. Training code reading this table should
                    // not expect to insert rows with chosen codes.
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

                    b.ToTable("HRStatus", (string)null, t =>
                        {
                            t.ExcludeFromMigrations();
                        });
                });

            modelBuilder.Entity("SharedKernel.Global.Entities.Language", b =>
                {
                    b.Property<int>("LanguageCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("LanguageCode"));

                    b.Property<string>("Arabic_Name")
                        .IsRequired()
                        .HasMaxLength(150)
                        .HasColumnType("nvarchar(150)");

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasMaxLength(150)
                        .HasColumnType("nvarchar(150)");

                    b.HasKey("LanguageCode");

                    // Languages is the only excluded table given an explicit "dbo" schema. The
                    // owned Audit mapping further down must name the same schema, or EF would
                    // treat it as a second table.
                    b.ToTable("Languages", "dbo", t =>
                        {
                            t.ExcludeFromMigrations();
                        });
                });

            modelBuilder.Entity("SharedKernel.Global.Entities.Level", b =>
                {
                    // LevelCode on Level has no value generation, so level codes are assigned by
                    // hand.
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
                    // Location keys are also tinyint and assigned by hand, which limits them to 0
                    // to 255.
                    b.Property<byte>("LocationCode")
                        .HasColumnType("tinyint");

                    b.Property<string>("ArabicCompanyAddress")
                        .HasMaxLength(100)
                        .HasColumnType("nvarchar(100)");

                    b.Property<string>("ArabicCompanyArea")
                        .HasMaxLength(50)
                        .HasColumnType("nvarchar(50)");

                    // HasColumnName repeats the property name here, so the mapping is unchanged.
                    // Renaming the property will not rename the column.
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
                    // The Position key is a string up to 30 characters and is not generated.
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
                    // The Section key is a string up to 20 characters and is not generated.
                    // CoursePlanSection and Employee both hold it as a foreign key.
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

                    // SecurityUser is excluded from migrations. The identity setting only tells EF
                    // not to send a key on insert.
                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("SecurityUserCode"));

                    b.Property<string>("Arabic_Name")
                        .IsRequired()
                        .HasMaxLength(150)
                        .HasColumnType("nvarchar(150)");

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
                        .IsRequired()
                        .HasMaxLength(150)
                        .HasColumnType("nvarchar(150)");

                    b.Property<string>("Password")
                        .HasColumnType("nvarchar(max)");

                    b.Property<bool>("RecieveEmailNotifications")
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

                    b.ToTable("SystemMenu", (string)null, t =>
                        {
                            t.ExcludeFromMigrations();
                        });
                });

            modelBuilder.Entity("DAL.Training.Entities.AcademicYear", b =>
                {
                    // Audit is an owned CreateModify stored in the AcademicYears row itself (table
                    // splitting). Its key AcademicYearCode is also the owner's key, so there is
                    // exactly one Audit per year and it has no table of its own.
                    b.OwnsOne("SharedKernel.Global.Entities.CreateModify", "Audit", b1 =>
                        {
                            b1.Property<int>("AcademicYearCode")
                                .HasColumnType("int");

                            // Only this owner pins the audit column names with HasColumnName. The
                            // other owners rely on the default naming for owned properties, which
                            // for these tables gives the same plain names, because each Audit is
                            // mapped to its owner's table.
                            b1.Property<int>("CreatedBy")
                                .HasColumnType("int")
                                .HasColumnName("CreatedBy");

                            // CreationDate uses datetime rather than datetime2, so values are
                            // stored rounded to SQL Server's datetime precision of about 3 ms. A
                            // value read back may differ slightly from the one written.
                            b1.Property<DateTime>("CreationDate")
                                .HasColumnType("datetime")
                                .HasColumnName("CreationDate");

                            b1.Property<DateTime?>("ModificationDate")
                                .HasColumnType("datetime")
                                .HasColumnName("ModificationDate");

                            b1.Property<int?>("ModifiedBy")
                                .HasColumnType("int")
                                .HasColumnName("ModifiedBy");

                            b1.HasKey("AcademicYearCode");

                            b1.ToTable("AcademicYears", "Training");

                            b1.WithOwner()
                                .HasForeignKey("AcademicYearCode");
                        });

                    // Marking Audit as required means every AcademicYear always has an Audit
                    // instance after loading. CreatedBy and CreationDate are non-nullable, so an
                    // insert without audit data writes 0 and the minimum date instead of failing.
                    b.Navigation("Audit")
                        .IsRequired();
                });

            modelBuilder.Entity("DAL.Training.Entities.Course", b =>
                {
                    // AcademicYearCode is nullable, so a course may belong to no academic year.
                    // Restrict means an academic year that still has courses cannot be deleted;
                    // the courses must be moved or removed first.
                    b.HasOne("DAL.Training.Entities.AcademicYear", "AcademicYear")
                        .WithMany("Courses")
                        .HasForeignKey("AcademicYearCode")
                        .OnDelete(DeleteBehavior.Restrict);

                    // CourseCategoryCode is required, so every course has a category. Deleting a
                    // category that still has courses fails.
                    b.HasOne("DAL.Training.Entities.CourseCategory", "CourseCategory")
                        .WithMany("Courses")
                        .HasForeignKey("CourseCategoryCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    // On Course and the owners below, the Audit navigation is not marked required.
                    // EF may therefore leave Audit null on a loaded entity when all its columns
                    // are null. Because CreatedBy and CreationDate are non-nullable columns, that
                    // does not occur for rows written through this model.
                    b.OwnsOne("SharedKernel.Global.Entities.CreateModify", "Audit", b1 =>
                        {
                            b1.Property<int>("CourseCode")
                                .HasColumnType("int");

                            b1.Property<int>("CreatedBy")
                                .HasColumnType("int");

                            b1.Property<DateTime>("CreationDate")
                                .HasColumnType("datetime");

                            b1.Property<DateTime?>("ModificationDate")
                                .HasColumnType("datetime");

                            b1.Property<int?>("ModifiedBy")
                                .HasColumnType("int");

                            b1.HasKey("CourseCode");

                            b1.ToTable("Courses", "Training");

                            b1.WithOwner()
                                .HasForeignKey("CourseCode");
                        });

                    b.Navigation("AcademicYear");

                    b.Navigation("Audit");

                    b.Navigation("CourseCategory");
                });

            modelBuilder.Entity("DAL.Training.Entities.CourseCategory", b =>
                {
                    b.OwnsOne("SharedKernel.Global.Entities.CreateModify", "Audit", b1 =>
                        {
                            b1.Property<int>("CourseCategoryCode")
                                .HasColumnType("int");

                            b1.Property<int>("CreatedBy")
                                .HasColumnType("int");

                            b1.Property<DateTime>("CreationDate")
                                .HasColumnType("datetime");

                            b1.Property<DateTime?>("ModificationDate")
                                .HasColumnType("datetime");

                            b1.Property<int?>("ModifiedBy")
                                .HasColumnType("int");

                            b1.HasKey("CourseCategoryCode");

                            b1.ToTable("CourseCategories", "Training");

                            b1.WithOwner()
                                .HasForeignKey("CourseCategoryCode");
                        });

                    b.Navigation("Audit");
                });

            modelBuilder.Entity("DAL.Training.Entities.CourseMedia", b =>
                {
                    // Media rows cannot outlive their course, yet Restrict blocks deleting a
                    // course that still has media. Delete the media first. The same holds for
                    // outlines and plans.
                    b.HasOne("DAL.Training.Entities.Course", "Course")
                        .WithMany("CourseMedias")
                        .HasForeignKey("CourseCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.OwnsOne("SharedKernel.Global.Entities.CreateModify", "Audit", b1 =>
                        {
                            b1.Property<int>("CourseMediaCode")
                                .HasColumnType("int");

                            b1.Property<int>("CreatedBy")
                                .HasColumnType("int");

                            b1.Property<DateTime>("CreationDate")
                                .HasColumnType("datetime");

                            b1.Property<DateTime?>("ModificationDate")
                                .HasColumnType("datetime");

                            b1.Property<int?>("ModifiedBy")
                                .HasColumnType("int");

                            b1.HasKey("CourseMediaCode");

                            b1.ToTable("CourseMedias", "Training");

                            b1.WithOwner()
                                .HasForeignKey("CourseMediaCode");
                        });

                    b.Navigation("Audit");

                    b.Navigation("Course");
                });

            modelBuilder.Entity("DAL.Training.Entities.CourseOutLine", b =>
                {
                    b.HasOne("DAL.Training.Entities.Course", "Course")
                        .WithMany("CourseOutLines")
                        .HasForeignKey("CourseCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    // ParentCode forms a tree of outline items: a null ParentCode is a top-level
                    // item. Restrict stops SQL Server from cascading along a self-reference, so
                    // children must be deleted before their parent, deepest level first.
                    b.HasOne("DAL.Training.Entities.CourseOutLine", "ParentCourseOutLine")
                        .WithMany("CourseOutLines")
                        .HasForeignKey("ParentCode")
                        .OnDelete(DeleteBehavior.Restrict);

                    b.OwnsOne("SharedKernel.Global.Entities.CreateModify", "Audit", b1 =>
                        {
                            b1.Property<Guid>("CourseOutLineCode")
                                .HasColumnType("uniqueidentifier");

                            b1.Property<int>("CreatedBy")
                                .HasColumnType("int");

                            b1.Property<DateTime>("CreationDate")
                                .HasColumnType("datetime");

                            b1.Property<DateTime?>("ModificationDate")
                                .HasColumnType("datetime");

                            b1.Property<int?>("ModifiedBy")
                                .HasColumnType("int");

                            b1.HasKey("CourseOutLineCode");

                            b1.ToTable("CourseOutLines", "Training");

                            b1.WithOwner()
                                .HasForeignKey("CourseOutLineCode");
                        });

                    b.Navigation("Audit");

                    b.Navigation("Course");

                    b.Navigation("ParentCourseOutLine");
                });

            modelBuilder.Entity("DAL.Training.Entities.CoursePlan", b =>
                {
                    // A course plan is one scheduled run of a course. Deleting the course is
                    // blocked while any plan exists.
                    b.HasOne("DAL.Training.Entities.Course", "Course")
                        .WithMany("CoursePlans")
                        .HasForeignKey("CourseCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    // ExternalTrainer points to a Trainer and InternalTrainer to an Employee. Both
                    // are nullable and nothing in this model requires either to be set or prevents
                    // both from being set.
                    b.HasOne("DAL.Training.Entities.Trainer", "ExternalTrainer")
                        .WithMany("CoursePlans")
                        .HasForeignKey("ExternalTrainerCode")
                        .OnDelete(DeleteBehavior.Restrict);

                    // WithMany() without a name means Employee has no collection of plans it
                    // trains. Queries must start from CoursePlan.
                    b.HasOne("SharedKernel.Global.Entities.Employee", "InternalTrainer")
                        .WithMany()
                        .HasForeignKey("InternalTrainerCode")
                        .OnDelete(DeleteBehavior.Restrict);

                    // LanguageCode is required and refers to the shared Languages table. A plan
                    // can be saved only with a language that already exists there.
                    b.HasOne("SharedKernel.Global.Entities.Language", "Language")
                        .WithMany()
                        .HasForeignKey("LanguageCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.OwnsOne("SharedKernel.Global.Entities.CreateModify", "Audit", b1 =>
                        {
                            b1.Property<int>("CoursePlanCode")
                                .HasColumnType("int");

                            b1.Property<int>("CreatedBy")
                                .HasColumnType("int");

                            b1.Property<DateTime>("CreationDate")
                                .HasColumnType("datetime");

                            b1.Property<DateTime?>("ModificationDate")
                                .HasColumnType("datetime");

                            b1.Property<int?>("ModifiedBy")
                                .HasColumnType("int");

                            b1.HasKey("CoursePlanCode");

                            b1.ToTable("CoursePlans", "Training");

                            b1.WithOwner()
                                .HasForeignKey("CoursePlanCode");
                        });

                    b.Navigation("Audit");

                    b.Navigation("Course");

                    b.Navigation("ExternalTrainer");

                    b.Navigation("InternalTrainer");

                    b.Navigation("Language");
                });

            modelBuilder.Entity("DAL.Training.Entities.CoursePlanEmployee", b =>
                {
                    // The plan's child tables all use Restrict. Before deleting a plan, delete its
                    // attendances (through its sessions), then sessions, registrations, degrees,
                    // employees, levels, media, outlines, positions and sections, or the delete
                    // fails.
                    b.HasOne("DAL.Training.Entities.CoursePlan", "CoursePlan")
                        .WithMany("CoursePlanEmployees")
                        .HasForeignKey("CoursePlanCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.HasOne("SharedKernel.Global.Entities.Employee", "Employee")
                        .WithMany()
                        .HasForeignKey("EmployeeCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.Navigation("CoursePlan");

                    b.Navigation("Employee");
                });

            modelBuilder.Entity("DAL.Training.Entities.CoursePlanEmployeeDegree", b =>
                {
                    b.HasOne("DAL.Training.Entities.CoursePlan", "CoursePlan")
                        .WithMany("CoursePlanEmployeeDegrees")
                        .HasForeignKey("CoursePlanCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.HasOne("SharedKernel.Global.Entities.Employee", "Employee")
                        .WithMany()
                        .HasForeignKey("EmployeeCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.OwnsOne("SharedKernel.Global.Entities.CreateModify", "Audit", b1 =>
                        {
                            b1.Property<int>("CoursePlanEmployeeDegreeCode")
                                .HasColumnType("int");

                            b1.Property<int>("CreatedBy")
                                .HasColumnType("int");

                            b1.Property<DateTime>("CreationDate")
                                .HasColumnType("datetime");

                            b1.Property<DateTime?>("ModificationDate")
                                .HasColumnType("datetime");

                            b1.Property<int?>("ModifiedBy")
                                .HasColumnType("int");

                            b1.HasKey("CoursePlanEmployeeDegreeCode");

                            b1.ToTable("CoursePlanEmployeeDegrees", "Training");

                            b1.WithOwner()
                                .HasForeignKey("CoursePlanEmployeeDegreeCode");
                        });

                    b.Navigation("Audit");

                    b.Navigation("CoursePlan");

                    b.Navigation("Employee");
                });

            modelBuilder.Entity("DAL.Training.Entities.CoursePlanLevel", b =>
                {
                    b.HasOne("DAL.Training.Entities.CoursePlan", "CoursePlan")
                        .WithMany("CoursePlanLevels")
                        .HasForeignKey("CoursePlanCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    // The link to the shared Levels table is required and restricted. Such a level
                    // cannot be removed while a plan still refers to it, since that table's
                    // foreign key constraint is created from this context.
                    b.HasOne("SharedKernel.Global.Entities.Level", "Level")
                        .WithMany()
                        .HasForeignKey("LevelCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.Navigation("CoursePlan");

                    b.Navigation("Level");
                });

            modelBuilder.Entity("DAL.Training.Entities.CoursePlanMedia", b =>
                {
                    // A plan media row keeps its link to the course media it came from. Restrict
                    // blocks deleting a course media item that any plan still uses.
                    b.HasOne("DAL.Training.Entities.CourseMedia", "CourseMedia")
                        .WithMany("CoursePlanMedias")
                        .HasForeignKey("CourseMediaCode")
                        .OnDelete(DeleteBehavior.Restrict);

                    b.HasOne("DAL.Training.Entities.CoursePlan", "CoursePlan")
                        .WithMany("CoursePlanMedias")
                        .HasForeignKey("CoursePlanCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.OwnsOne("SharedKernel.Global.Entities.CreateModify", "Audit", b1 =>
                        {
                            b1.Property<int>("CoursePlanMediaCode")
                                .HasColumnType("int");

                            b1.Property<int>("CreatedBy")
                                .HasColumnType("int");

                            b1.Property<DateTime>("CreationDate")
                                .HasColumnType("datetime");

                            b1.Property<DateTime?>("ModificationDate")
                                .HasColumnType("datetime");

                            b1.Property<int?>("ModifiedBy")
                                .HasColumnType("int");

                            b1.HasKey("CoursePlanMediaCode");

                            b1.ToTable("CoursePlanMedias", "Training");

                            b1.WithOwner()
                                .HasForeignKey("CoursePlanMediaCode");
                        });

                    b.Navigation("Audit");

                    b.Navigation("CourseMedia");

                    b.Navigation("CoursePlan");
                });

            modelBuilder.Entity("DAL.Training.Entities.CoursePlanOutLine", b =>
                {
                    b.HasOne("DAL.Training.Entities.CoursePlan", "CoursePlan")
                        .WithMany("CoursePlanOutLines")
                        .HasForeignKey("CoursePlanCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    // Plan outlines form the same kind of tree as course outlines. A null
                    // ParentCode marks a top-level item, and children must be deleted before their
                    // parent.
                    b.HasOne("DAL.Training.Entities.CoursePlanOutLine", "ParentCoursePlanOutLine")
                        .WithMany("CoursePlanOutLines")
                        .HasForeignKey("ParentCode")
                        .OnDelete(DeleteBehavior.Restrict);

                    b.OwnsOne("SharedKernel.Global.Entities.CreateModify", "Audit", b1 =>
                        {
                            b1.Property<Guid>("CoursePlanOutLineCode")
                                .HasColumnType("uniqueidentifier");

                            b1.Property<int>("CreatedBy")
                                .HasColumnType("int");

                            b1.Property<DateTime>("CreationDate")
                                .HasColumnType("datetime");

                            b1.Property<DateTime?>("ModificationDate")
                                .HasColumnType("datetime");

                            b1.Property<int?>("ModifiedBy")
                                .HasColumnType("int");

                            b1.HasKey("CoursePlanOutLineCode");

                            b1.ToTable("CoursePlanOutLines", "Training");

                            b1.WithOwner()
                                .HasForeignKey("CoursePlanOutLineCode");
                        });

                    b.Navigation("Audit");

                    b.Navigation("CoursePlan");

                    b.Navigation("ParentCoursePlanOutLine");
                });

            modelBuilder.Entity("DAL.Training.Entities.CoursePlanPosition", b =>
                {
                    b.HasOne("DAL.Training.Entities.CoursePlan", "CoursePlan")
                        .WithMany("CoursePlanPositions")
                        .HasForeignKey("CoursePlanCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    // Restrict on Position means a position referenced by a plan cannot be
                    // removed.
                    b.HasOne("SharedKernel.Global.Entities.Position", "Position")
                        .WithMany()
                        .HasForeignKey("PositionCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.Navigation("CoursePlan");

                    b.Navigation("Position");
                });

            modelBuilder.Entity("DAL.Training.Entities.CoursePlanRegistration", b =>
                {
                    b.HasOne("DAL.Training.Entities.CoursePlan", "CoursePlan")
                        .WithMany("CoursePlanRegistrations")
                        .HasForeignKey("CoursePlanCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    // Each registration requires an existing employee, so an unknown EmployeeCode
                    // fails on insert.
                    b.HasOne("SharedKernel.Global.Entities.Employee", "Employee")
                        .WithMany()
                        .HasForeignKey("EmployeeCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.OwnsOne("SharedKernel.Global.Entities.CreateModify", "Audit", b1 =>
                        {
                            b1.Property<int>("CoursePlanRegistrationCode")
                                .HasColumnType("int");

                            b1.Property<int>("CreatedBy")
                                .HasColumnType("int");

                            b1.Property<DateTime>("CreationDate")
                                .HasColumnType("datetime");

                            b1.Property<DateTime?>("ModificationDate")
                                .HasColumnType("datetime");

                            b1.Property<int?>("ModifiedBy")
                                .HasColumnType("int");

                            b1.HasKey("CoursePlanRegistrationCode");

                            b1.ToTable("CoursePlanRegistrations", "Training");

                            b1.WithOwner()
                                .HasForeignKey("CoursePlanRegistrationCode");
                        });

                    b.Navigation("Audit");

                    b.Navigation("CoursePlan");

                    b.Navigation("Employee");
                });

            modelBuilder.Entity("DAL.Training.Entities.CoursePlanSection", b =>
                {
                    b.HasOne("DAL.Training.Entities.CoursePlan", "CoursePlan")
                        .WithMany("CoursePlanSections")
                        .HasForeignKey("CoursePlanCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    // Restrict on Section means a section referenced by a plan cannot be removed.
                    b.HasOne("SharedKernel.Global.Entities.Section", "Section")
                        .WithMany()
                        .HasForeignKey("SectionCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.Navigation("CoursePlan");

                    b.Navigation("Section");
                });

            modelBuilder.Entity("DAL.Training.Entities.CoursePlanSession", b =>
                {
                    // Deleting a session fails while attendance rows refer to it. Remove the
                    // attendance rows first.
                    b.HasOne("DAL.Training.Entities.CoursePlan", "CoursePlan")
                        .WithMany("CoursePlanSessions")
                        .HasForeignKey("CoursePlanCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.OwnsOne("SharedKernel.Global.Entities.CreateModify", "Audit", b1 =>
                        {
                            b1.Property<int>("CoursePlanSessionCode")
                                .HasColumnType("int");

                            b1.Property<int>("CreatedBy")
                                .HasColumnType("int");

                            b1.Property<DateTime>("CreationDate")
                                .HasColumnType("datetime");

                            b1.Property<DateTime?>("ModificationDate")
                                .HasColumnType("datetime");

                            b1.Property<int?>("ModifiedBy")
                                .HasColumnType("int");

                            b1.HasKey("CoursePlanSessionCode");

                            b1.ToTable("CoursePlanSessions", "Training");

                            b1.WithOwner()
                                .HasForeignKey("CoursePlanSessionCode");
                        });

                    b.Navigation("Audit");

                    b.Navigation("CoursePlan");
                });

            modelBuilder.Entity("DAL.Training.Entities.CoursePlanSessionAttendance", b =>
                {
                    // Attendance belongs to a session, not directly to a plan. The plan is reached
                    // through CoursePlanSession.
                    b.HasOne("DAL.Training.Entities.CoursePlanSession", "CoursePlanSession")
                        .WithMany("CoursePlanSessionAttendances")
                        .HasForeignKey("CoursePlanSessionCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.HasOne("SharedKernel.Global.Entities.Employee", "Employee")
                        .WithMany()
                        .HasForeignKey("EmployeeCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.OwnsOne("SharedKernel.Global.Entities.CreateModify", "Audit", b1 =>
                        {
                            b1.Property<int>("CoursePlanSessionAttendanceCode")
                                .HasColumnType("int");

                            b1.Property<int>("CreatedBy")
                                .HasColumnType("int");

                            b1.Property<DateTime>("CreationDate")
                                .HasColumnType("datetime");

                            b1.Property<DateTime?>("ModificationDate")
                                .HasColumnType("datetime");

                            b1.Property<int?>("ModifiedBy")
                                .HasColumnType("int");

                            b1.HasKey("CoursePlanSessionAttendanceCode");

                            b1.ToTable("CoursePlanSessionAttendances", "Training");

                            b1.WithOwner()
                                .HasForeignKey("CoursePlanSessionAttendanceCode");
                        });

                    b.Navigation("Audit");

                    b.Navigation("CoursePlanSession");

                    b.Navigation("Employee");
                });

            modelBuilder.Entity("DAL.Training.Entities.NotificationUser", b =>
                {
                    // No OnDelete is given, so the required relation gets EF's default client
                    // behaviour. Because the table is excluded, the named constraint must already
                    // exist in the database for the name to mean anything.
                    b.HasOne("DAL.Training.Entities.Notification", "Notification")
                        .WithMany("NotificationUsers")
                        .HasForeignKey("NotificationCode")
                        .IsRequired()
                        .HasConstraintName("FK_NotificationUser_Notification");

                    b.Navigation("Notification");
                });

            modelBuilder.Entity("DAL.Training.Entities.Trainer", b =>
                {
                    // A trainer may be linked to a login (SecurityUser) or to none. Restrict
                    // blocks deleting a user who is still linked to a trainer.
                    b.HasOne("SharedKernel.Global.Entities.SecurityUser", "SecurityUser")
                        .WithMany()
                        .HasForeignKey("SecurityUserCode")
                        .OnDelete(DeleteBehavior.Restrict);

                    b.OwnsOne("SharedKernel.Global.Entities.CreateModify", "Audit", b1 =>
                        {
                            b1.Property<int>("TrainerCode")
                                .HasColumnType("int");

                            b1.Property<int>("CreatedBy")
                                .HasColumnType("int");

                            b1.Property<DateTime>("CreationDate")
                                .HasColumnType("datetime");

                            b1.Property<DateTime?>("ModificationDate")
                                .HasColumnType("datetime");

                            b1.Property<int?>("ModifiedBy")
                                .HasColumnType("int");

                            b1.HasKey("TrainerCode");

                            b1.ToTable("Trainers", "Training");

                            b1.WithOwner()
                                .HasForeignKey("TrainerCode");
                        });

                    b.Navigation("Audit");

                    b.Navigation("SecurityUser");
                });

            modelBuilder.Entity("SharedKernel.Global.Entities.Department", b =>
                {
                    // The Department to Division, Section to Department and Employee to Section
                    // and Location links have no OnDelete. Being optional, they get EF's default
                    // client-side nulling of tracked dependents. The named constraints must exist
                    // in the database already.
                    b.HasOne("SharedKernel.Global.Entities.Division", "Division")
                        .WithMany("Departments")
                        .HasForeignKey("DivisionCode")
                        .HasConstraintName("FK_Departments_Divisions");

                    b.Navigation("Division");
                });

            modelBuilder.Entity("SharedKernel.Global.Entities.Employee", b =>
                {
                    // LocationCode on Employee is a byte, matching the tinyint key of Location.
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
                    // EmployeesExtend shares its primary key with Employees: EmployeeExtendCode is
                    // both key and foreign key, making it a one-to-one extension. Cascade removes
                    // the extension row when EF deletes the employee. The constraint itself is not
                    // created here, because both tables are excluded.
                    b.HasOne("SharedKernel.Global.Entities.Employee", "EmployeeExtend")
                        .WithOne("EmployeesExtend")
                        .HasForeignKey("SharedKernel.Global.Entities.EmployeesExtend", "EmployeeExtendCode")
                        .IsRequired()
                        .OnDelete(DeleteBehavior.Cascade)
                        .HasConstraintName("FK_EmployeesExtend_Employees");

                    b.Navigation("EmployeeExtend");
                });

            modelBuilder.Entity("SharedKernel.Global.Entities.Language", b =>
                {
                    // The owned Audit for Language must map to Languages in "dbo", the same table
                    // and schema as its owner. Otherwise table splitting would break.
                    b.OwnsOne("SharedKernel.Global.Entities.CreateModify", "Audit", b1 =>
                        {
                            b1.Property<int>("LanguageCode")
                                .HasColumnType("int");

                            b1.Property<int>("CreatedBy")
                                .HasColumnType("int");

                            b1.Property<DateTime>("CreationDate")
                                .HasColumnType("datetime");

                            b1.Property<DateTime?>("ModificationDate")
                                .HasColumnType("datetime");

                            b1.Property<int?>("ModifiedBy")
                                .HasColumnType("int");

                            b1.HasKey("LanguageCode");

                            b1.ToTable("Languages", "dbo");

                            b1.WithOwner()
                                .HasForeignKey("LanguageCode");
                        });

                    b.Navigation("Audit");
                });

            modelBuilder.Entity("SharedKernel.Global.Entities.Section", b =>
                {
                    b.HasOne("SharedKernel.Global.Entities.Department", "Department")
                        .WithMany("Sections")
                        .HasForeignKey("DepartmentCode")
                        .HasConstraintName("FK_Sections_Departments");

                    b.Navigation("Department");
                });

            // The closing blocks declare the collection side of each relation. The names must
            // match the collection properties on the entity classes, or the model will not build.
            modelBuilder.Entity("DAL.Training.Entities.AcademicYear", b =>
                {
                    b.Navigation("Courses");
                });

            modelBuilder.Entity("DAL.Training.Entities.Course", b =>
                {
                    b.Navigation("CourseMedias");

                    b.Navigation("CourseOutLines");

                    b.Navigation("CoursePlans");
                });

            modelBuilder.Entity("DAL.Training.Entities.CourseCategory", b =>
                {
                    b.Navigation("Courses");
                });

            modelBuilder.Entity("DAL.Training.Entities.CourseMedia", b =>
                {
                    b.Navigation("CoursePlanMedias");
                });

            modelBuilder.Entity("DAL.Training.Entities.CourseOutLine", b =>
                {
                    b.Navigation("CourseOutLines");
                });

            // These are all of a plan's child collections. With lazy loading on, touching any of
            // them on a tracked plan issues its own query.
            modelBuilder.Entity("DAL.Training.Entities.CoursePlan", b =>
                {
                    b.Navigation("CoursePlanEmployeeDegrees");

                    b.Navigation("CoursePlanEmployees");

                    b.Navigation("CoursePlanLevels");

                    b.Navigation("CoursePlanMedias");

                    b.Navigation("CoursePlanOutLines");

                    b.Navigation("CoursePlanPositions");

                    b.Navigation("CoursePlanRegistrations");

                    b.Navigation("CoursePlanSections");

                    b.Navigation("CoursePlanSessions");
                });

            modelBuilder.Entity("DAL.Training.Entities.CoursePlanOutLine", b =>
                {
                    b.Navigation("CoursePlanOutLines");
                });

            modelBuilder.Entity("DAL.Training.Entities.CoursePlanSession", b =>
                {
                    b.Navigation("CoursePlanSessionAttendances");
                });

            modelBuilder.Entity("DAL.Training.Entities.Notification", b =>
                {
                    b.Navigation("NotificationUsers");
                });

            modelBuilder.Entity("DAL.Training.Entities.Trainer", b =>
                {
                    b.Navigation("CoursePlans");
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
