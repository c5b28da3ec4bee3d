using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;
using System;
using DAL.Training.ApplicationContext;

#nullable disable

namespace Migrations.Training.Migrations
{
    public partial class AddCoursePlansIsRequiredPositionCourse : Migration
    {
        /// <inheritdoc />
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
#pragma warning disable 612, 618
            // Lazy-loading proxies are on and change-tracking proxies are off. Reading a
            // navigation such as CoursePlan.Course outside an open context can therefore issue a
            // query or fail. Changes are still found by snapshot comparison at SaveChanges.
            modelBuilder
                           .HasAnnotation("ProductVersion", "9.0.9")
                           .HasAnnotation("Proxies:ChangeTracking", false)
                           .HasAnnotation("Proxies:CheckEquality", false)
                           .HasAnnotation("Proxies:LazyLoading", true)
                           .HasAnnotation("Relational:MaxIdentifierLength", 128);

            // Every identity column in this model starts at 1 and steps by 1 unless a property
            // overrides it. None of the properties below set a different seed or increment.
            SqlServerModelBuilderExtensions.UseIdentityColumns(modelBuilder, 1L, 1);

            modelBuilder.Entity("DAL.Training.Entities.AcademicYear", b =>
            {
                // AcademicYearCode is an identity, so inserts must not set it. The value comes
                // back from the database after SaveChanges.
                b.Property<int>("AcademicYearCode")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("int");

                SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("AcademicYearCode"), 1L, 1);

                b.Property<string>("Arabic_Name")
                    .IsRequired()
                    .HasMaxLength(150)
                    .HasColumnType("nvarchar(150)");

                // IsActive is a plain bit with no default, so EF Core always sends the CLR value
                // and an unset flag is stored as false.
                b.Property<bool>("IsActive")
                    .HasColumnType("bit");

                b.Property<string>("Name")
                    .IsRequired()
                    .HasMaxLength(150)
                    .HasColumnType("nvarchar(150)");

                // This key is also the FK target for Course.AcademicYearCode and the key of the
                // owned Audit at 2631.
                b.HasKey("AcademicYearCode");

                b.ToTable("AcademicYears", "Training");
            });

            modelBuilder.Entity("DAL.Training.Entities.Course", b =>
            {
                b.Property<int>("CourseCode")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("int");

                SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("CourseCode"), 1L, 1);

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

                // File-name columns are limited to 50 characters. Longer names fail on SQL Server
                // with a truncation error instead of being cut silently.
                b.Property<string>("CoverPhotoFileName")
                    .HasMaxLength(50)
                    .HasColumnType("nvarchar(50)");

                b.Property<string>("Name")
                    .IsRequired()
                    .HasMaxLength(150)
                    .HasColumnType("nvarchar(150)");

                b.HasKey("CourseCode");

                // This index and the one on CourseCategoryCode back the FKs at 2645 and 2650, so
                // joins and restrict checks on delete do not scan Courses.
                b.HasIndex("AcademicYearCode");

                b.HasIndex("CourseCategoryCode");

                b.ToTable("Courses", "Training");
            });

            modelBuilder.Entity("DAL.Training.Entities.CourseCategory", b =>
            {
                b.Property<int>("CourseCategoryCode")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("int");

                SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("CourseCategoryCode"), 1L, 1);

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

                SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("CourseMediaCode"), 1L, 1);

                b.Property<int>("CourseCode")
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

                b.HasKey("CourseMediaCode");

                b.HasIndex("CourseCode");

                b.ToTable("CourseMedias", "Training");
            });

            modelBuilder.Entity("DAL.Training.Entities.CourseOutLine", b =>
            {
                // The key is a Guid marked as generated on add without a SQL default. EF Core
                // therefore creates the value on the client when the entity is tracked, and
                // callers need not set it.
                b.Property<System.Guid>("CourseOutLineCode")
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

                // ParentCode is nullable. A null value marks a top-level outline node.
                b.Property<System.Guid?>("ParentCode")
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

                SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("CoursePlanCode"), 1L, 1);

                // Capacity and CapacityWaitingList are separate limits stored as plain ints. The
                // schema does not compare them with the number of registration rows.
                b.Property<int>("Capacity")
                    .HasColumnType("int");

                b.Property<int>("CapacityWaitingList")
                    .HasColumnType("int");

                b.Property<int>("CourseCode")
                    .HasColumnType("int");

                // CoursePlanContents, CoursePlanRequirments and the three location strings are NOT
                // NULL. An empty string is accepted, but null fails at SaveChanges.
                b.Property<string>("CoursePlanContents")
                    .IsRequired()
                    .HasMaxLength(500)
                    .HasColumnType("nvarchar(500)");

                // CoursePlanNumber is not unique in the schema, so two plans of one course can
                // share a number.
                b.Property<int>("CoursePlanNumber")
                    .HasColumnType("int");

                b.Property<string>("CoursePlanRequirments")
                    .IsRequired()
                    .HasMaxLength(500)
                    .HasColumnType("nvarchar(500)");

                // DaysCount, MinimumAttendanceDaysCount and the capacity fields are plain ints
                // with no check constraint. The schema accepts negative values, as well as a
                // minimum attendance above DaysCount.
                b.Property<int>("DaysCount")
                    .HasColumnType("int");

                b.Property<int?>("ExternalTrainerCode")
                    .HasColumnType("int");

                // Fees and all degree fields use float, which maps to double. Sums of fees and
                // degree comparisons can carry binary rounding, for example 0.1 + 0.2 giving
                // 0.30000000000000004.
                b.Property<double?>("Fees")
                    .HasColumnType("float");

                // The column type is date, so any time of day on FromDate is dropped on save. For
                // example, 2024-05-01 14:30 is stored and read back as 2024-05-01 00:00.
                b.Property<DateTime>("FromDate")
                    .HasColumnType("date");

                b.Property<int?>("InternalTrainerCode")
                    .HasColumnType("int");

                // IsDependOnEmployee has a database default of false and is generated on add. When
                // the CLR value is false, EF Core leaves the column out of the INSERT and the
                // default fills it, so the outcome is false either way.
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

                // IsRequiredPositionCourse is nullable with no default value. Rows that existed
                // before this column was added read back as null, and code has to decide how null
                // compares with false.
                b.Property<bool?>("IsRequiredPositionCourse")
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

                // MaxDegree and SuccessDegree are nullable. IsHasDegrees is the bit that says
                // whether grading applies, and the schema does not tie them together.
                b.Property<double?>("MaxDegree")
                    .HasColumnType("float");

                // This is a count of days, while attendance is stored per session in
                // CoursePlanSessionAttendances. Comparing the two means counting distinct
                // SessionDate values the employee attended.
                b.Property<int>("MinimumAttendanceDaysCount")
                    .HasColumnType("int");

                // Both lead-time counts are nullable ints with no default. A null value means no
                // lead time is stored, so date arithmetic must handle null before adding days to
                // FromDate.
                b.Property<int?>("PublishBeforeStartDaysCount")
                    .HasColumnType("int");

                b.Property<int?>("RegisterBeforeStartDaysCount")
                    .HasColumnType("int");

                // SemesterTypes is a free nvarchar(50) with no lookup table. Whatever format is
                // stored must be parsed by the application.
                b.Property<string>("SemesterTypes")
                    .HasMaxLength(50)
                    .HasColumnType("nvarchar(50)");

                // Status is stored as a plain int. Any enum behind it is converted by value, so
                // renumbering enum members changes the meaning of existing rows.
                b.Property<int>("Status")
                    .HasColumnType("int");

                b.Property<double?>("SuccessDegree")
                    .HasColumnType("float");

                // ToDate is date-only like FromDate. Nothing in the model checks that ToDate is on
                // or after FromDate; that order is the caller's to keep.
                b.Property<DateTime>("ToDate")
                    .HasColumnType("date");

                b.HasKey("CoursePlanCode");

                // Each FK column on CoursePlan has its own non-unique index, which speeds up the
                // restrict checks when a course, trainer or language is deleted.
                b.HasIndex("CourseCode");

                b.HasIndex("ExternalTrainerCode");

                b.HasIndex("InternalTrainerCode");

                b.HasIndex("LanguageCode");

                b.ToTable("CoursePlans", "Training");
            });

            modelBuilder.Entity("DAL.Training.Entities.CoursePlanEmployee", b =>
            {
                b.Property<int>("CoursePlanEmployeeCode")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("int");

                SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("CoursePlanEmployeeCode"), 1L, 1);

                b.Property<int>("CoursePlanCode")
                    .HasColumnType("int");

                b.Property<int>("EmployeeCode")
                    .HasColumnType("int");

                b.HasKey("CoursePlanEmployeeCode");

                // The indexes on CoursePlanCode and EmployeeCode are separate and non-unique. The
                // schema allows the same employee to appear twice on one plan, so duplicates must
                // be prevented in code.
                b.HasIndex("CoursePlanCode");

                b.HasIndex("EmployeeCode");

                b.ToTable("CoursePlanEmployees", "Training");
            });

            modelBuilder.Entity("DAL.Training.Entities.CoursePlanEmployeeDegree", b =>
            {
                b.Property<int>("CoursePlanEmployeeDegreeCode")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("int");

                SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("CoursePlanEmployeeDegreeCode"), 1L, 1);

                b.Property<int>("CoursePlanCode")
                    .HasColumnType("int");

                // Degree is a non-nullable double. A grade that has not been given is shown by the
                // absence of a row, not by a null value.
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

                SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("CoursePlanLevelCode"), 1L, 1);

                b.Property<int>("CoursePlanCode")
                    .HasColumnType("int");

                b.Property<string>("DescriptionAr")
                    .HasMaxLength(500)
                    .HasColumnType("nvarchar(500)");

                b.Property<string>("DescriptionEn")
                    .HasMaxLength(500)
                    .HasColumnType("nvarchar(500)");

                // The type must stay byte to match Level.LevelCode. A different type would produce
                // a FK column whose type differs from the principal key.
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

                SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("CoursePlanMediaCode"), 1L, 1);

                // A nullable FK; a null value means the media item is defined only on this plan.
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
                // Like CourseOutLineCode, this Guid is created by EF Core on insert. Keys assigned
                // by hand are kept only if they are non-empty.
                b.Property<System.Guid>("CoursePlanOutLineCode")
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

                b.Property<System.Guid?>("ParentCode")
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

                SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("CoursePlanPositionCode"), 1L, 1);

                b.Property<int>("CoursePlanCode")
                    .HasColumnType("int");

                // The column is nvarchar(30) to match Position.PositionCode, which it references
                // at 3043. Longer values cannot be stored and would not match any position key.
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

                SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("CoursePlanRegistrationCode"), 1L, 1);

                b.Property<int>("CoursePlanCode")
                    .HasColumnType("int");

                b.Property<int>("EmployeeCode")
                    .HasColumnType("int");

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

                SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("CoursePlanSectionCode"), 1L, 1);

                b.Property<int>("CoursePlanCode")
                    .HasColumnType("int");

                b.Property<bool>("IsForAllPositions")
                    .HasColumnType("bit");

                // SectionCode is nvarchar(20) to match the key of Sections. IsForAllPositions is a
                // per-row flag, and the schema does not link it to the CoursePlanPositions rows.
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

                SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("CoursePlanSessionCode"), 1L, 1);

                b.Property<int>("CoursePlanCode")
                    .HasColumnType("int");

                // The time columns map TimeSpan to SQL time, which holds only 00:00 to
                // 23:59:59.9999999. A span of one day or more, or a negative span, fails on save.
                b.Property<TimeSpan>("FromTime")
                    .HasColumnType("time");

                // SessionDate is date-only, and the model does not require it to fall between the
                // plan's FromDate and ToDate.
                b.Property<DateTime>("SessionDate")
                    .HasColumnType("date");

                // Nothing in the model requires ToTime to be after FromTime. Under that reading, a
                // session crossing midnight cannot be stored as one row.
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

                SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("CoursePlanSessionAttendanceCode"), 1L, 1);

                b.Property<int>("CoursePlanSessionCode")
                    .HasColumnType("int");

                b.Property<int>("EmployeeCode")
                    .HasColumnType("int");

                b.Property<int>("Status")
                    .HasColumnType("int");

                b.HasKey("CoursePlanSessionAttendanceCode");

                b.HasIndex("CoursePlanSessionCode");

                // There is no unique index on (CoursePlanSessionCode, EmployeeCode), so a second
                // attendance mark for the same employee and session is inserted as a new row.
                b.HasIndex("EmployeeCode");

                b.ToTable("CoursePlanSessionAttendances", "Training");
            });

            modelBuilder.Entity("DAL.Training.Entities.Notification", b =>
            {
                b.Property<int>("NotificationCode")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("int");

                SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("NotificationCode"), 1L, 1);

                // Body, Subject and NotificationUrl are nvarchar(max) and nullable, so any of them
                // may be absent.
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

                // No schema is given, so the table is resolved in the connection's default schema.
                // ExcludeFromMigrations means migrations never create, alter or drop it, and its
                // shape must already match this mapping.
                b.ToTable("Notification", null, t =>
                    {
                        t.ExcludeFromMigrations();
                    });
            });

            modelBuilder.Entity("DAL.Training.Entities.NotificationUser", b =>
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

                // NotificationCode is the FK to Notification. It is indexed so that the users of
                // one notification can be found without a scan.
                b.Property<int>("NotificationCode")
                    .HasColumnType("int");

                // ReadingDate is null until the notification is read. IsReaded and IsOpened are
                // separate bits and are not derived from it.
                b.Property<DateTime?>("ReadingDate")
                    .HasColumnType("datetime2");

                b.Property<int>("UserCode")
                    .HasColumnType("int");

                b.HasKey("NotificationUserCode");

                b.HasIndex("NotificationCode");

                b.ToTable("NotificationUser", null, t =>
                    {
                        t.ExcludeFromMigrations();
                    });
            });

            modelBuilder.Entity("DAL.Training.Entities.PositionCourse", b =>
            {
                b.Property<int>("PositionCourseCode")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("int");

                SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("PositionCourseCode"), 1L, 1);

                b.Property<int>("CourseCode")
                    .HasColumnType("int");

                // This required string column is not the FK used by the relationship. The link to
                // Position goes through PositionNavigationPositionCode, so filtering on
                // PositionCode does not use that relationship.
                b.Property<string>("PositionCode")
                    .IsRequired()
                    .HasColumnType("nvarchar(max)");

                // This nvarchar(30) column is the one the Position navigation is keyed on, which
                // is why it matches the Position key type. It is nullable, so a row can exist
                // without a resolved position.
                b.Property<string>("PositionNavigationPositionCode")
                    .HasColumnType("nvarchar(30)");

                b.HasKey("PositionCourseCode");

                b.HasIndex("CourseCode");

                b.HasIndex("PositionNavigationPositionCode");

                // This table sits in dbo and is excluded from migrations, so adding the
                // IsRequiredPositionCourse column does not touch it. It is still queried through
                // this mapping.
                b.ToTable("Rec_PositionCourses", "dbo", t =>
                    {
                        t.ExcludeFromMigrations();
                    });
            });

            modelBuilder.Entity("DAL.Training.Entities.Trainer", b =>
            {
                b.Property<int>("TrainerCode")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("int");

                SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("TrainerCode"), 1L, 1);

                b.Property<string>("Arabic_Name")
                    .IsRequired()
                    .HasMaxLength(150)
                    .HasColumnType("nvarchar(150)");

                b.Property<string>("Name")
                    .IsRequired()
                    .HasMaxLength(150)
                    .HasColumnType("nvarchar(150)");

                // SecurityUserCode is optional, and a trainer without a login stores NULL.
                b.Property<int?>("SecurityUserCode")
                    .HasColumnType("int");

                b.HasKey("TrainerCode");

                b.HasIndex("SecurityUserCode");

                b.ToTable("Trainers", "Training");
            });

            // This class and the classes below it are shared tables mapped so that training
            // entities can join to them. ExcludeFromMigrations on each one keeps this migration
            // set from creating or changing them.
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

                b.ToTable("AppModule", null, t =>
                    {
                        t.ExcludeFromMigrations();
                    });
            });

            modelBuilder.Entity("SharedKernel.Global.Entities.ConfigParameter", b =>
            {
                // A string key with no length becomes nvarchar(450), which fits SQL Server's
                // 900-byte index key limit.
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

                b.ToTable("ConfigParameter", null, t =>
                    {
                        t.ExcludeFromMigrations();
                    });
            });

            modelBuilder.Entity("SharedKernel.Global.Entities.Department", b =>
            {
                // Department, Division, Section and Position use string keys that the caller
                // supplies. Nothing generates them, so inserts must set them.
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

                b.ToTable("Departments", null, t =>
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

                b.Property<int?>("FinancialControlerCode2")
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

                b.ToTable("Divisions", null, t =>
                    {
                        t.ExcludeFromMigrations();
                    });
            });

            modelBuilder.Entity("SharedKernel.Global.Entities.Employee", b =>
            {
                // The Employee key is neither identity nor generated, so EmployeeCode must be
                // supplied on insert. It is the value every training FK named EmployeeCode refers
                // to.
                b.Property<int>("EmployeeCode")
                    .HasColumnType("int");

                // AccountCode and CostCenter are strings whose SQL default is the number 0. SQL
                // Server stores that as the text "0".
                b.Property<string>("AccountCode")
                    .ValueGeneratedOnAdd()
                    .HasMaxLength(15)
                    .HasColumnType("nvarchar(15)")
                    .HasDefaultValueSql("((0))");

                b.Property<string>("AccountHours")
                    .HasMaxLength(15)
                    .HasColumnType("nvarchar(15)");

                // Columns with ValueGeneratedOnAdd and a SQL default are left out of an INSERT
                // while the CLR value is null. The database then fills in its default, for example
                // Active gets 1 and BankCode gets 0.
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

                // The SQL default evaluates with integer division: 1/1 = 1, then 1/1970 = 0. The
                // integer 0 converts to the datetime 1900-01-01 00:00.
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

                // IsInternalTrainer defaults to false in the database, and false is also the CLR
                // default, so EF Core omits it on insert unless it is set to true. An employee
                // needs this set before being picked as a plan's InternalTrainer, if the
                // application checks it; the FK itself does not.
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

                // The OrgNCode columns are nvarchar(max). SQL Server cannot use them as index key
                // columns, so lookups on them scan.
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

                // PositionCode on Employee is nvarchar(3), which is shorter than the nvarchar(30)
                // key of Positions. No relationship to Position is declared on this property.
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

                // The same integer arithmetic applies here: 12/12 = 1, then 1/2112 = 0, which
                // converts to the datetime 1900-01-01.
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

                // Both indexes back the FKs declared at 3279 and 3284. Location is keyed by a
                // tinyint and Section by nvarchar(20), to match those principals.
                b.HasIndex("LocationCode");

                b.HasIndex("SectionCode");

                b.ToTable("Employees", null, t =>
                    {
                        t.ExcludeFromMigrations();
                    });
            });

            modelBuilder.Entity("SharedKernel.Global.Entities.EmployeesExtend", b =>
            {
                // EmployeeExtendCode is both the key and the FK to Employees.EmployeeCode, so it
                // is never generated. It must equal the owning employee's code.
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

                // TrainingCategoryCode is a smallint with a database default of 0. It is stored on
                // the employee extension, not in any Training table, and no relationship is
                // declared for it.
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

                b.ToTable("EmployeesExtend", null, t =>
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

                b.ToTable("HRStatus", null, t =>
                    {
                        t.ExcludeFromMigrations();
                    });
            });

            modelBuilder.Entity("SharedKernel.Global.Entities.Language", b =>
            {
                b.Property<int>("LanguageCode")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("int");

                SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("LanguageCode"), 1L, 1);

                b.Property<string>("Arabic_Name")
                    .IsRequired()
                    .HasMaxLength(150)
                    .HasColumnType("nvarchar(150)");

                b.Property<string>("Name")
                    .IsRequired()
                    .HasMaxLength(150)
                    .HasColumnType("nvarchar(150)");

                b.HasKey("LanguageCode");

                // Languages is excluded but has an explicit dbo schema. Its Audit at 3327 is
                // mapped to the same dbo table, so the audit columns must already exist there.
                b.ToTable("Languages", "dbo", t =>
                    {
                        t.ExcludeFromMigrations();
                    });
            });

            modelBuilder.Entity("SharedKernel.Global.Entities.Level", b =>
            {
                // The Level key is a tinyint supplied by the caller, not an identity. It is the
                // value CoursePlanLevel.LevelCode must match.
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

                b.ToTable("Levels", null, t =>
                    {
                        t.ExcludeFromMigrations();
                    });
            });

            modelBuilder.Entity("SharedKernel.Global.Entities.Location", b =>
            {
                // The Location key is a tinyint supplied by the caller, shared with
                // Employee.LocationCode, whose database default is 1.
                b.Property<byte>("LocationCode")
                    .HasColumnType("tinyint");

                b.Property<string>("ArabicCompanyAddress")
                    .HasMaxLength(100)
                    .HasColumnType("nvarchar(100)");

                b.Property<string>("ArabicCompanyArea")
                    .HasMaxLength(50)
                    .HasColumnType("nvarchar(50)");

                // HasColumnName restates the default name. It pins the column so that renaming the
                // property does not rename the column.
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

                b.ToTable("Location", null, t =>
                    {
                        t.ExcludeFromMigrations();
                    });
            });

            modelBuilder.Entity("SharedKernel.Global.Entities.Position", b =>
            {
                // Position uses an nvarchar(30) caller-supplied key.
                // CoursePlanPosition.PositionCode and
                // PositionCourse.PositionNavigationPositionCode must use the same length.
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

                b.ToTable("Positions", null, t =>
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

                b.ToTable("Sections", null, t =>
                    {
                        t.ExcludeFromMigrations();
                    });
            });

            modelBuilder.Entity("SharedKernel.Global.Entities.SecurityUser", b =>
            {
                // SecurityUser has an identity key even though it is excluded. The identity
                // setting only tells EF Core to read the key back after insert, and it does not
                // change the existing table.
                b.Property<int>("SecurityUserCode")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("int");

                SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("SecurityUserCode"), 1L, 1);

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

                b.Property<bool>("RecruitResponsibleInterview")
                    .HasColumnType("bit");

                // SecurityGroupCode and SecurityLevel are plain ints with no relationships
                // declared in this model.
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

                b.ToTable("SecurityUser", null, t =>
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

                // ParentID is a nullable int with no declared relationship, so menu nesting is
                // resolved by the application.
                b.Property<int?>("ParentID")
                    .HasColumnType("int");

                b.Property<int?>("Sequence")
                    .HasColumnType("int");

                b.Property<bool>("ShowInPrivilegePage")
                    .HasColumnType("bit");

                b.HasKey("SystemMenuCode");

                b.ToTable("SystemMenu", null, t =>
                    {
                        t.ExcludeFromMigrations();
                    });
            });

            modelBuilder.Entity("DAL.Training.Entities.AcademicYear", b =>
            {
                // The Audit object has no table of its own. It is split into the AcademicYears
                // table and keyed by the owner's AcademicYearCode. Inserting an AcademicYear
                // therefore always writes its audit columns in the same row and the same
                // statement.
                b.OwnsOne("SharedKernel.Global.Entities.CreateModify", "Audit", b1 =>
                    {
                        b1.Property<int>("AcademicYearCode")
                            .HasColumnType("int");

                        // Only AcademicYear pins its audit columns to plain names such as
                        // CreatedBy. The other owners below give no column name, so EF Core's
                        // convention names them after the navigation, for example Audit_CreatedBy.
                        // Raw SQL and views must use the name that fits each table.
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

                        b1.HasKey("AcademicYearCode");

                        // The owned Audit maps to the same table and schema as its owner, which
                        // makes this table splitting rather than a separate audit table.
                        b1.ToTable("AcademicYears", "Training");

                        b1.WithOwner()
                            .HasForeignKey("AcademicYearCode");
                    });

                // Audit is a required dependent here, so its non-nullable members (CreatedBy,
                // CreationDate) map to NOT NULL columns. Saving an AcademicYear with a null Audit
                // fails.
                b.Navigation("Audit")
                    .IsRequired();
            });

            modelBuilder.Entity("DAL.Training.Entities.Course", b =>
            {
                // AcademicYear is optional here: the FK is int? and IsRequired is not called. A
                // course with no academic year stores NULL.
                b.HasOne("DAL.Training.Entities.AcademicYear", "AcademicYear")
                    .WithMany("Courses")
                    .HasForeignKey("AcademicYearCode")
                    .OnDelete(DeleteBehavior.Restrict);

                // CourseCategory is required and restricted. Each course must name an existing
                // category, and a category cannot be deleted while any course points at it.
                b.HasOne("DAL.Training.Entities.CourseCategory", "CourseCategory")
                    .WithMany("Courses")
                    .HasForeignKey("CourseCategoryCode")
                    .OnDelete(DeleteBehavior.Restrict)
                    .IsRequired();

                // The owned key CourseCode is the owner's key reused, so no extra column is added.
                // Only the four audit fields add columns to Courses.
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

                // Every other Audit navigation in this model is optional, unlike AcademicYear's.
                // For a table-split optional owned type, EF Core makes even the int and DateTime
                // audit columns nullable. It then reads a row whose audit columns are all null as
                // Audit == null, so code that reads Audit.CreatedBy should expect a null Audit.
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
                // Media rows must belong to a course. Because of Restrict, a course's
                // CourseMedias, CourseOutLines, CoursePlans and their children must be removed
                // before the course itself.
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

                // Outlines form a tree through ParentCode, and a null ParentCode marks a top-level
                // node. Restrict means a node with children cannot be deleted, so a subtree has to
                // be removed from the leaves upward in one save or in dependency order.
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
                // Every plan must reference an existing course, and that course cannot be deleted
                // while plans exist for it.
                b.HasOne("DAL.Training.Entities.Course", "Course")
                    .WithMany("CoursePlans")
                    .HasForeignKey("CourseCode")
                    .OnDelete(DeleteBehavior.Restrict)
                    .IsRequired();

                // The external trainer is a Trainer row, while the internal trainer below is an
                // Employee row. The two FKs are independent and both nullable, so the schema
                // allows a plan with neither, one, or both set.
                b.HasOne("DAL.Training.Entities.Trainer", "ExternalTrainer")
                    .WithMany("CoursePlans")
                    .HasForeignKey("ExternalTrainerCode")
                    .OnDelete(DeleteBehavior.Restrict);

                // WithMany() has no inverse collection, so Employee exposes no list of plans it
                // teaches. Queries must start from CoursePlan.
                b.HasOne("SharedKernel.Global.Entities.Employee", "InternalTrainer")
                    .WithMany()
                    .HasForeignKey("InternalTrainerCode")
                    .OnDelete(DeleteBehavior.Restrict);

                // Language is required, and Languages lives in dbo and is excluded from
                // migrations. The FK constraint is still created on CoursePlans, so the language
                // row must exist before a plan is saved.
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
                // Assignment rows link a plan and an employee, both required and restricted. This
                // entity has no Audit, unlike registrations and degrees.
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
                // Each degree row ties one employee to one plan. As with assignments, there is no
                // unique index on the pair, so repeated grading inserts add rows rather than
                // replace them.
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
                // Levels attach a plan to rows in the shared Levels table. LevelCode is a byte,
                // matching the tinyint key of Level, so values above 255 cannot be stored.
                b.HasOne("DAL.Training.Entities.CoursePlan", "CoursePlan")
                    .WithMany("CoursePlanLevels")
                    .HasForeignKey("CoursePlanCode")
                    .OnDelete(DeleteBehavior.Restrict)
                    .IsRequired();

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
                // CourseMediaCode is optional. A plan media row either reuses a course media item
                // or stands alone with its own FileName or Link, and deleting that course media is
                // refused while plan rows point at it.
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

                // Plan outlines use the same tree rule as course outlines: delete leaves first,
                // and use a null ParentCode for roots. A parent and child can belong to different
                // plans, because no constraint ties the parent's CoursePlanCode to the child's.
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

                // Positions is excluded from migrations, but this FK constraint belongs to
                // CoursePlanPositions and is still created. Every PositionCode saved here must
                // already exist in Positions.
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
                // Registration rows are audited. RegistrationStatus is a plain int, and there is
                // no unique index on (CoursePlanCode, EmployeeCode), so repeat registrations are
                // allowed by the schema.
                b.HasOne("DAL.Training.Entities.CoursePlan", "CoursePlan")
                    .WithMany("CoursePlanRegistrations")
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

                // Sections are shared and excluded from migrations. As with positions, the FK
                // constraint is created on this table, so the referenced section must exist first.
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
                // Sessions belong to one plan. Because of Restrict, a plan with sessions cannot be
                // deleted until its sessions, and before them their attendance rows, are removed.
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
                // Attendance hangs off a session, not off the plan. Reaching the plan takes two
                // joins, and deleting a session requires its attendance rows to be removed first.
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
                // This relationship is required and sets no delete behaviour, so EF Core treats it
                // as cascading within the context. Both tables are excluded, so no migration
                // creates the named constraint, and any real cascade depends on the existing
                // database.
                b.HasOne("DAL.Training.Entities.Notification", "Notification")
                    .WithMany("NotificationUsers")
                    .HasForeignKey("NotificationCode")
                    .HasConstraintName("FK_NotificationUser_Notification")
                    .IsRequired();

                b.Navigation("Notification");
            });

            modelBuilder.Entity("DAL.Training.Entities.PositionCourse", b =>
            {
                // The link to Course is required and sets no delete behaviour, so the model treats
                // it as cascading. The table is excluded, so migrations add no constraint; in the
                // context, deleting a tracked Course also deletes its tracked PositionCourses.
                b.HasOne("DAL.Training.Entities.Course", "Course")
                    .WithMany("PositionCourses")
                    .HasForeignKey("CourseCode")
                    .IsRequired();

                // The navigation is optional and keyed on the shadow-style column
                // PositionNavigationPositionCode. Setting PositionNavigation is what fills that
                // column, not setting PositionCode.
                b.HasOne("SharedKernel.Global.Entities.Position", "PositionNavigation")
                    .WithMany()
                    .HasForeignKey("PositionNavigationPositionCode");

                b.Navigation("Course");

                b.Navigation("PositionNavigation");
            });

            modelBuilder.Entity("DAL.Training.Entities.Trainer", b =>
            {
                // A trainer can optionally be linked to a login account. Restrict keeps the
                // SecurityUser from being deleted while a trainer still points at it.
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
                // Division, Department and Section form a chain through nullable string FKs. With
                // no delete behaviour set on optional links, EF Core nulls the FK on tracked
                // dependents when the principal is deleted in the context.
                b.HasOne("SharedKernel.Global.Entities.Division", "Division")
                    .WithMany("Departments")
                    .HasForeignKey("DivisionCode")
                    .HasConstraintName("FK_Departments_Divisions");

                b.Navigation("Division");
            });

            modelBuilder.Entity("SharedKernel.Global.Entities.Employee", b =>
            {
                // These constraint names are given so that the model matches FKs that already
                // exist in the shared database. No migration here creates them, because both
                // tables are excluded.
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
                // EmployeesExtend shares its key with Employee, as a one-to-one row. The cascade
                // is stated explicitly, so deleting a tracked Employee in the context also deletes
                // its extension row.
                b.HasOne("SharedKernel.Global.Entities.Employee", "EmployeeExtend")
                    .WithOne("EmployeesExtend")
                    .HasForeignKey("SharedKernel.Global.Entities.EmployeesExtend", "EmployeeExtendCode")
                    .OnDelete(DeleteBehavior.Cascade)
                    .IsRequired()
                    .HasConstraintName("FK_EmployeesExtend_Employees");

                b.Navigation("EmployeeExtend");
            });

            modelBuilder.Entity("SharedKernel.Global.Entities.Language", b =>
            {
                // Language's Audit is optional, so its columns map as nullable, and a language row
                // whose audit columns are all null reads back with Audit == null.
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

                        // The owner's table is in dbo, so the Audit mapping names dbo too. Table
                        // splitting needs both on the same table.
                        b1.ToTable("Languages", "dbo");

                        b1.WithOwner()
                            .HasForeignKey("LanguageCode");
                    });

                b.Navigation("Audit");
            });

            modelBuilder.Entity("SharedKernel.Global.Entities.Section", b =>
            {
                // The Department link on Section is optional. A Section with a null DepartmentCode
                // is valid in this model.
                b.HasOne("SharedKernel.Global.Entities.Department", "Department")
                    .WithMany("Sections")
                    .HasForeignKey("DepartmentCode")
                    .HasConstraintName("FK_Sections_Departments");

                b.Navigation("Department");
            });

            // These trailing blocks only register the inverse collection navigations. Removing one
            // drops the collection from the model without changing any column.
            modelBuilder.Entity("DAL.Training.Entities.AcademicYear", b =>
            {
                b.Navigation("Courses");
            });

            modelBuilder.Entity("DAL.Training.Entities.Course", b =>
            {
                b.Navigation("CourseMedias");

                b.Navigation("CourseOutLines");

                b.Navigation("CoursePlans");

                // This is the collection loaded lazily from Rec_PositionCourses. Because of the
                // cascade at 3216, removing a course in the context also removes these rows.
                b.Navigation("PositionCourses");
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

            // All of these collections are inverses of Restrict FKs. A CoursePlan can only be
            // deleted once each of them is empty.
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
                // This collection is the only path from a session to its attendance. The
                // attendance rows must be removed before the session, because the FK at 3159 is
                // restricted.
                b.Navigation("CoursePlanSessionAttendances");
            });

            modelBuilder.Entity("DAL.Training.Entities.Notification", b =>
            {
                b.Navigation("NotificationUsers");
            });

            modelBuilder.Entity("DAL.Training.Entities.Trainer", b =>
            {
                // This collection only holds plans reached through ExternalTrainerCode. Plans
                // taught by an internal trainer are not part of it.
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
                // Each Employee has at most one EmployeesExtend, and the shared key at 1476
                // enforces this.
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
