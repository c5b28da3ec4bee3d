/*
 * Defines one schema migration for the training database context. Up creates the AcademicYears
 * table in the Training schema, with an identity key, two required 150-character names, an active
 * flag and four audit columns, and Down drops that table again. BuildTargetModel records the whole
 * entity model as it stands after this step, so EF Core can get the model this migration leads to.
 * That model includes many shared tables that are mapped only for the model and marked as excluded
 * from migrations. The three methods share no state, and EF Core calls Up or Down when it moves
 * the database forward or back past this migration.
 */
using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;

#nullable disable

namespace Migrations.Training.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(DAL.Training.ApplicationContext.TrainingContext))]
    [Migration("20250805121925_AddAcademicYearTable")]
    public partial class AddAcademicYearTable : Migration
    {
        /// <inheritdoc />
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
#pragma warning disable 612, 618
            // These are model-wide annotations. The Proxies entries record that lazy-loading
            // proxies are on, so a navigation such as CoursePlan.Course is fetched on first access
            // when the entity came through a proxy. Change-tracking proxies and proxy equality
            // checks are off. MaxIdentifierLength 128 is the SQL Server identifier limit, and EF
            // Core shortens the key, index and constraint names it builds so that they fit it.
            modelBuilder
                .HasAnnotation("ProductVersion", "7.0.10")
                .HasAnnotation("Proxies:ChangeTracking", false)
                .HasAnnotation("Proxies:CheckEquality", false)
                .HasAnnotation("Proxies:LazyLoading", true)
                .HasAnnotation("Relational:MaxIdentifierLength", 128);

            // Makes SQL Server IDENTITY, with seed 1 and increment 1, the default strategy for
            // generated integer keys in this model. The per-property UseIdentityColumn calls below
            // mark which keys use it, and Up turns that into the SqlServer:Identity annotation
            // with the value 1, 1.
            SqlServerModelBuilderExtensions.UseIdentityColumns(modelBuilder);

            // AcademicYear is the only entity whose table this migration creates. Its scalar
            // columns here, plus the four audit columns from its owned Audit part in the second
            // AcademicYear block, must line up with the CreateTable call in Up. If a column is
            // changed here without a matching migration, the model and the database no longer
            // agree.
            modelBuilder.Entity("DAL.Training.Entities.AcademicYear", b =>
                {
                    // ValueGeneratedOnAdd on an int key means the database supplies the value on
                    // insert and EF Core reads it back after SaveChanges. Until then a new
                    // AcademicYear holds the CLR default 0, which EF Core treats as not yet set.
                    b.Property<int>("AcademicYearCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    // Marks this key as an IDENTITY column, which becomes the SqlServer:Identity
                    // annotation with 1, 1 in Up. The first inserted row gets 1 and each later
                    // insert adds 1. Values used by failed inserts are not handed out again, so
                    // gaps can appear.
                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("AcademicYearCode"));

                    // IsRequired makes the column NOT NULL, and HasMaxLength(150) sizes it as
                    // nvarchar(150). A 151-character name is rejected by SQL Server with a
                    // truncation error rather than being cut short, and null fails outright. Name
                    // below follows the same rule, so both names are mandatory for each academic
                    // year.
                    b.Property<string>("Arabic_Name")
                        .IsRequired()
                        .HasMaxLength(150)
                        .HasColumnType("nvarchar(150)");

                    // This is a plain non-nullable bool with no database default. EF Core sends it
                    // on every insert, so an AcademicYear created without setting IsActive is
                    // stored as false.
                    b.Property<bool>("IsActive")
                        .HasColumnType("bit");

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasMaxLength(150)
                        .HasColumnType("nvarchar(150)");

                    // AcademicYearCode is the primary key of the entity. Through the owned Audit
                    // part it is also the key of the audit data kept in the same row.
                    b.HasKey("AcademicYearCode");

                    // Maps the entity to AcademicYears in the Training schema. Up and Down name
                    // the same table and schema. The owned Audit part is mapped to this table too,
                    // which is what places the audit columns here.
                    b.ToTable("AcademicYears", "Training");
                });

            // Course is recorded in the model, but Up does not touch its table. A course carries
            // two required 150-character names, a required CourseCategoryCode link, an int
            // CourseLevel, four optional 500-character text fields and an optional 50-character
            // cover photo file name.
            modelBuilder.Entity("DAL.Training.Entities.Course", b =>
                {
                    b.Property<int>("CourseCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("CourseCode"));

                    b.Property<string>("Arabic_Name")
                        .IsRequired()
                        .HasMaxLength(150)
                        .HasColumnType("nvarchar(150)");

                    // This is a non-nullable int, so each course must point at a category. The
                    // relationship itself, with Restrict on delete, is declared in the second
                    // Course block.
                    b.Property<int>("CourseCategoryCode")
                        .HasColumnType("int");

                    // There is no IsRequired, so the column is nullable. Both null and an empty
                    // string can be stored, and text over 500 characters is rejected by SQL
                    // Server. CourseDescription, CourseInfo and CourseRequirments below use the
                    // same 500-character limit.
                    b.Property<string>("CourseContents")
                        .HasMaxLength(500)
                        .HasColumnType("nvarchar(500)");

                    b.Property<string>("CourseDescription")
                        .HasMaxLength(500)
                        .HasColumnType("nvarchar(500)");

                    b.Property<string>("CourseInfo")
                        .HasMaxLength(500)
                        .HasColumnType("nvarchar(500)");

                    // This is stored as a plain int with no relationship in this model, so the
                    // model ties CourseLevel to no other table.
                    b.Property<int>("CourseLevel")
                        .HasColumnType("int");

                    b.Property<string>("CourseRequirments")
                        .HasMaxLength(500)
                        .HasColumnType("nvarchar(500)");

                    // Holds a file name of up to 50 characters, not the file content. The same
                    // 50-character limit appears on FileName in CourseMedia and CoursePlanMedia.
                    b.Property<string>("CoverPhotoFileName")
                        .HasMaxLength(50)
                        .HasColumnType("nvarchar(50)");

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasMaxLength(150)
                        .HasColumnType("nvarchar(150)");

                    b.HasKey("CourseCode");

                    // An index on the foreign key column, matching the CourseCategory relationship
                    // declared later. It speeds up loading a category's courses and the lookup SQL
                    // Server makes for referencing rows when a category is deleted.
                    b.HasIndex("CourseCategoryCode");

                    // Uses a Training-schema table, as does each entity in the DAL.Training
                    // namespace except Notification and NotificationUser, which map to tables that
                    // migrations do not manage.
                    b.ToTable("Courses", "Training");
                });

            // CourseCategory is the parent of Course. A category row holds only its identity key
            // and two required names, plus creation and modification data through its Audit part.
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

            // CourseMedia describes one media item of a course. It has a required Title, an
            // optional Description, Link and FileName, and a required CourseCode tying it to one
            // Course.
            modelBuilder.Entity("DAL.Training.Entities.CourseMedia", b =>
                {
                    b.Property<int>("CourseMediaCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("CourseMediaCode"));

                    // A non-nullable foreign key to Course. Because that relationship uses
                    // Restrict, a course cannot be deleted while media rows point at it.
                    b.Property<int>("CourseCode")
                        .HasColumnType("int");

                    b.Property<string>("Description")
                        .HasMaxLength(500)
                        .HasColumnType("nvarchar(500)");

                    b.Property<string>("FileName")
                        .HasMaxLength(50)
                        .HasColumnType("nvarchar(50)");

                    // Link and FileName are both optional, and nothing in the model requires
                    // either one to be set. A media row may therefore carry a link, a file name,
                    // both, or neither.
                    b.Property<string>("Link")
                        .HasMaxLength(500)
                        .HasColumnType("nvarchar(500)");

                    // Title is the only required text column of a media row. It is limited to 150
                    // characters, like the names elsewhere in the model.
                    b.Property<string>("Title")
                        .IsRequired()
                        .HasMaxLength(150)
                        .HasColumnType("nvarchar(150)");

                    b.HasKey("CourseMediaCode");

                    b.HasIndex("CourseCode");

                    b.ToTable("CourseMedias", "Training");
                });

            // CourseOutLine forms a tree of outline entries for each course. Each entry belongs to
            // one Course and may name a parent entry through ParentCode. Its key is a Guid rather
            // than an int, so no UseIdentityColumn call follows.
            modelBuilder.Entity("DAL.Training.Entities.CourseOutLine", b =>
                {
                    // A Guid key with ValueGeneratedOnAdd means EF Core, not the database, creates
                    // the value when the entity is added while the key still holds Guid.Empty. The
                    // key is then known before SaveChanges, so children can refer to it within the
                    // same save.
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

                    // A nullable Guid that points at another CourseOutLine row, where null marks a
                    // top-level entry. Example: entry A has ParentCode null and entry B has
                    // ParentCode equal to A's key, which makes B a child of A.
                    b.Property<Guid?>("ParentCode")
                        .HasColumnType("uniqueidentifier");

                    b.HasKey("CourseOutLineCode");

                    b.HasIndex("CourseCode");

                    // An index on the self-referencing key. It is used when loading the children
                    // of an entry and when SQL Server looks for children before a delete.
                    b.HasIndex("ParentCode");

                    b.ToTable("CourseOutLines", "Training");
                });

            // CoursePlan is the central training entity. One plan belongs to one Course and
            // carries dates, capacities, location texts, a language, optional internal and
            // external trainers, degree settings, and day counts for publishing and registering.
            // Nine child collections hang off it, listed in the navigation block near the end, and
            // each of them links with Restrict on delete.
            modelBuilder.Entity("DAL.Training.Entities.CoursePlan", b =>
                {
                    b.Property<int>("CoursePlanCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("CoursePlanCode"));

                    // Capacity and CapacityWaitingList are non-nullable ints with no check
                    // constraint. The schema accepts any int for them, including zero and negative
                    // values.
                    b.Property<int>("Capacity")
                        .HasColumnType("int");

                    b.Property<int>("CapacityWaitingList")
                        .HasColumnType("int");

                    // A required foreign key to Course, so a plan always belongs to one existing
                    // course.
                    b.Property<int>("CourseCode")
                        .HasColumnType("int");

                    // This is required here, unlike the optional CourseContents on Course. A plan
                    // cannot be saved with null contents or null requirements, although an empty
                    // string still passes.
                    b.Property<string>("CoursePlanContents")
                        .IsRequired()
                        .HasMaxLength(500)
                        .HasColumnType("nvarchar(500)");

                    // CoursePlanNumber is a separate non-nullable int beside the identity key
                    // CoursePlanCode. The model declares no index or uniqueness for it.
                    b.Property<int>("CoursePlanNumber")
                        .HasColumnType("int");

                    b.Property<string>("CoursePlanRequirments")
                        .IsRequired()
                        .HasMaxLength(500)
                        .HasColumnType("nvarchar(500)");

                    // DaysCount and MinimumAttendanceDaysCount are independent non-nullable ints.
                    // The schema does not compare them with each other or with the FromDate to
                    // ToDate range.
                    b.Property<int>("DaysCount")
                        .HasColumnType("int");

                    // This is nullable, so a plan may have no external trainer. When it is set, it
                    // must match a TrainerCode in Trainers because of the optional relationship in
                    // the second CoursePlan block.
                    b.Property<int?>("ExternalTrainerCode")
                        .HasColumnType("int");

                    // Fees and the degree fields use SQL float, a binary floating-point type, so a
                    // value such as 0.1 is stored approximately. Null means that no value was
                    // given.
                    b.Property<double?>("Fees")
                        .HasColumnType("float");

                    // FromDate and ToDate use the SQL date type, which keeps only the calendar
                    // day, so a DateTime with a time of day loses that time when stored. Nothing
                    // in the schema requires ToDate to be on or after FromDate.
                    b.Property<DateTime>("FromDate")
                        .HasColumnType("date");

                    // A nullable foreign key to Employee, not to Trainer, so an internal trainer
                    // is identified by an EmployeeCode.
                    b.Property<int?>("InternalTrainerCode")
                        .HasColumnType("int");

                    // A bool with a database default of false. Because false is also the CLR
                    // default, EF Core leaves the column out of the INSERT when the property is
                    // false and lets the default apply, which stores the same false. Only a true
                    // value is sent explicitly.
                    b.Property<bool>("IsDependOnEmployee")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("bit")
                        .HasDefaultValue(false);

                    // IsEvaluatedAfterFinish, IsForAllCompany and IsHasDegrees are plain bools
                    // without defaults. EF Core sends them on every insert, so an unset flag is
                    // stored as false.
                    b.Property<bool>("IsEvaluatedAfterFinish")
                        .HasColumnType("bit");

                    b.Property<bool>("IsForAllCompany")
                        .HasColumnType("bit");

                    b.Property<bool>("IsHasDegrees")
                        .HasColumnType("bit");

                    // A required foreign key to Language, which maps to dbo.Languages rather than
                    // to a Training table.
                    b.Property<int>("LanguageCode")
                        .HasColumnType("int");

                    // Location, LocationAddress and LocationMapLink are all required, so a plan
                    // needs non-null values for all three before it can be saved. The map link
                    // allows up to 500 characters and the other two allow up to 200.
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

                    // MaxDegree and SuccessDegree are nullable floats that sit next to the
                    // IsHasDegrees flag. The schema does not tie them to that flag or require
                    // SuccessDegree to be at most MaxDegree.
                    b.Property<double?>("MaxDegree")
                        .HasColumnType("float");

                    b.Property<int>("MinimumAttendanceDaysCount")
                        .HasColumnType("int");

                    // PublishBeforeStartDaysCount and RegisterBeforeStartDaysCount are nullable
                    // ints. Null is kept distinct from 0 and is stored as NULL.
                    b.Property<int?>("PublishBeforeStartDaysCount")
                        .HasColumnType("int");

                    b.Property<int?>("RegisterBeforeStartDaysCount")
                        .HasColumnType("int");

                    // Status is a plain int column, and no table or check constraint in this model
                    // restricts its values.
                    b.Property<int>("Status")
                        .HasColumnType("int");

                    b.Property<double?>("SuccessDegree")
                        .HasColumnType("float");

                    b.Property<DateTime>("ToDate")
                        .HasColumnType("date");

                    b.HasKey("CoursePlanCode");

                    // CoursePlan has one index per foreign key: CourseCode, ExternalTrainerCode,
                    // InternalTrainerCode and LanguageCode. Each one matches a relationship in the
                    // second CoursePlan block.
                    b.HasIndex("CourseCode");

                    b.HasIndex("ExternalTrainerCode");

                    b.HasIndex("InternalTrainerCode");

                    b.HasIndex("LanguageCode");

                    b.ToTable("CoursePlans", "Training");
                });

            // CoursePlanEmployee links a plan to an employee by their codes, with its own identity
            // key and no Audit part. The model declares no unique index over CoursePlanCode and
            // EmployeeCode together, so the schema itself does not stop the same pair from being
            // stored twice.
            modelBuilder.Entity("DAL.Training.Entities.CoursePlanEmployee", b =>
                {
                    b.Property<int>("CoursePlanEmployeeCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("CoursePlanEmployeeCode"));

                    b.Property<int>("CoursePlanCode")
                        .HasColumnType("int");

                    // Refers to the shared Employees table, which lies outside migrations. The
                    // employee row must already exist there for the required relationship to be
                    // satisfied.
                    b.Property<int>("EmployeeCode")
                        .HasColumnType("int");

                    b.HasKey("CoursePlanEmployeeCode");

                    b.HasIndex("CoursePlanCode");

                    b.HasIndex("EmployeeCode");

                    b.ToTable("CoursePlanEmployees", "Training");
                });

            // CoursePlanEmployeeDegree stores one float Degree for an employee in a plan, with
            // required links to both and an Audit part. As with CoursePlanEmployee, nothing
            // declared here makes the plan and employee pair unique.
            modelBuilder.Entity("DAL.Training.Entities.CoursePlanEmployeeDegree", b =>
                {
                    b.Property<int>("CoursePlanEmployeeDegreeCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("CoursePlanEmployeeDegreeCode"));

                    b.Property<int>("CoursePlanCode")
                        .HasColumnType("int");

                    // Degree is non-nullable, so a degree row cannot be saved without a value. A
                    // value of 0 is stored as given.
                    b.Property<double>("Degree")
                        .HasColumnType("float");

                    b.Property<int>("EmployeeCode")
                        .HasColumnType("int");

                    b.HasKey("CoursePlanEmployeeDegreeCode");

                    b.HasIndex("CoursePlanCode");

                    b.HasIndex("EmployeeCode");

                    b.ToTable("CoursePlanEmployeeDegrees", "Training");
                });

            // CoursePlanLevel attaches a Level to a plan. It has optional Arabic and English
            // descriptions of up to 500 characters each and no Audit part.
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

                    // A byte mapped to tinyint, the same type as the Level key, so only codes 0 to
                    // 255 are possible. The foreign key needs the two types to match.
                    b.Property<byte>("LevelCode")
                        .HasColumnType("tinyint");

                    b.HasKey("CoursePlanLevelCode");

                    // Indexes on both foreign keys, CoursePlanCode and LevelCode, one for each
                    // required relationship.
                    b.HasIndex("CoursePlanCode");

                    b.HasIndex("LevelCode");

                    b.ToTable("CoursePlanLevels", "Training");
                });

            // CoursePlanMedia repeats the columns of CourseMedia for a plan. It may point back at
            // a CourseMedia row through a nullable CourseMediaCode.
            modelBuilder.Entity("DAL.Training.Entities.CoursePlanMedia", b =>
                {
                    b.Property<int>("CoursePlanMediaCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("CoursePlanMediaCode"));

                    // This is nullable, so a plan media row can exist without a CourseMedia
                    // source. When it is set, Restrict blocks deleting the referenced CourseMedia
                    // row while this row still points at it.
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

            // CoursePlanOutLine is the plan-level counterpart of CourseOutLine. It has the same
            // Guid key, the same required names and a self-referencing ParentCode that builds a
            // tree of entries, here for each CoursePlan instead of each Course.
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

            // CoursePlanPosition links a plan to a Position by its string code and has no Audit
            // part.
            modelBuilder.Entity("DAL.Training.Entities.CoursePlanPosition", b =>
                {
                    b.Property<int>("CoursePlanPositionCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("CoursePlanPositionCode"));

                    b.Property<int>("CoursePlanCode")
                        .HasColumnType("int");

                    // A required nvarchar(30) column set without HasMaxLength. Its width matches
                    // the nvarchar(30) key of Positions, which the required foreign key to
                    // Position compares against.
                    b.Property<string>("PositionCode")
                        .IsRequired()
                        .HasColumnType("nvarchar(30)");

                    b.HasKey("CoursePlanPositionCode");

                    b.HasIndex("CoursePlanCode");

                    b.HasIndex("PositionCode");

                    b.ToTable("CoursePlanPositions", "Training");
                });

            // CoursePlanRegistration records one employee's registration in a plan, together with
            // an Audit part.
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

                    // RegistrationStatus is a plain int, and this model gives it no check
                    // constraint or lookup table.
                    b.Property<int>("RegistrationStatus")
                        .HasColumnType("int");

                    b.HasKey("CoursePlanRegistrationCode");

                    b.HasIndex("CoursePlanCode");

                    b.HasIndex("EmployeeCode");

                    b.ToTable("CoursePlanRegistrations", "Training");
                });

            // CoursePlanSection links a plan to a Section by string code and adds an
            // IsForAllPositions flag. It has no Audit part.
            modelBuilder.Entity("DAL.Training.Entities.CoursePlanSection", b =>
                {
                    b.Property<int>("CoursePlanSectionCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("CoursePlanSectionCode"));

                    b.Property<int>("CoursePlanCode")
                        .HasColumnType("int");

                    b.Property<bool>("IsForAllPositions")
                        .HasColumnType("bit");

                    // A required nvarchar(20) column, the same width as the Sections key that it
                    // refers to through the required Section relationship.
                    b.Property<string>("SectionCode")
                        .IsRequired()
                        .HasColumnType("nvarchar(20)");

                    b.HasKey("CoursePlanSectionCode");

                    b.HasIndex("CoursePlanCode");

                    b.HasIndex("SectionCode");

                    b.ToTable("CoursePlanSections", "Training");
                });

            // CoursePlanSession is one dated session of a plan, with a start and an end time of
            // day. Attendance rows hang off the session rather than off the plan.
            modelBuilder.Entity("DAL.Training.Entities.CoursePlanSession", b =>
                {
                    b.Property<int>("CoursePlanSessionCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("CoursePlanSessionCode"));

                    b.Property<int>("CoursePlanCode")
                        .HasColumnType("int");

                    // A TimeSpan mapped to SQL time, which holds a time of day from 00:00 up to
                    // just under 24:00. A TimeSpan of a day or more, or a negative one, cannot be
                    // stored. Nothing here requires ToTime to be later than FromTime.
                    b.Property<TimeSpan>("FromTime")
                        .HasColumnType("time");

                    // SessionDate uses date, so only the day is kept. The clock times of the
                    // session live in FromTime and ToTime.
                    b.Property<DateTime>("SessionDate")
                        .HasColumnType("date");

                    b.Property<TimeSpan>("ToTime")
                        .HasColumnType("time");

                    b.HasKey("CoursePlanSessionCode");

                    b.HasIndex("CoursePlanCode");

                    b.ToTable("CoursePlanSessions", "Training");
                });

            // CoursePlanSessionAttendance records an int Status for one employee at one session.
            // It reaches the plan only through CoursePlanSession, so its rows must be removed
            // before the session they belong to.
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

                    // Attendance Status is a plain int like CoursePlan.Status, and the model gives
                    // it no lookup table.
                    b.Property<int>("Status")
                        .HasColumnType("int");

                    b.HasKey("CoursePlanSessionAttendanceCode");

                    b.HasIndex("CoursePlanSessionCode");

                    b.HasIndex("EmployeeCode");

                    b.ToTable("CoursePlanSessionAttendances", "Training");
                });

            // Notification maps to a table that migrations do not manage. Body, NotificationUrl
            // and Subject are nullable nvarchar(max) columns. CreationDate uses datetime2 rather
            // than the datetime type of the Audit columns.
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

                    // EntityCode is a nullable int with no relationship declared, so the model
                    // ties it to no particular table.
                    b.Property<int?>("EntityCode")
                        .HasColumnType("int");

                    b.Property<bool>("IsClosed")
                        .HasColumnType("bit");

                    // NotificationTypeCode is a non-nullable int with no lookup table in this
                    // model.
                    b.Property<int>("NotificationTypeCode")
                        .HasColumnType("int");

                    b.Property<string>("NotificationUrl")
                        .HasColumnType("nvarchar(max)");

                    b.Property<string>("Subject")
                        .HasColumnType("nvarchar(max)");

                    b.HasKey("NotificationCode");

                    // A null schema means the database user's default schema.
                    // ExcludeFromMigrations keeps the table in the model, but migrations never
                    // create, alter or drop it, so changes to its columns have to reach the
                    // database some other way.
                    b.ToTable("Notification", (string)null, t =>
                        {
                            t.ExcludeFromMigrations();
                        });
                });

            // NotificationUser ties a notification to a user code and carries read and action
            // flags. Like Notification, it is excluded from migrations.
            modelBuilder.Entity("DAL.Training.Entities.NotificationUser", b =>
                {
                    b.Property<int>("NotificationUserCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("NotificationUserCode"));

                    // ActionTaken, IsOpened and IsReaded are independent bool flags. The model has
                    // no rule that links IsReaded to the nullable ReadingDate.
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

            // Trainer is the record that CoursePlan.ExternalTrainerCode points at. It may be
            // linked to a SecurityUser through a nullable SecurityUserCode, and it carries an
            // Audit part.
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

                    // This is nullable, so a trainer need not have a SecurityUser. The index that
                    // follows backs this optional foreign key.
                    b.Property<int?>("SecurityUserCode")
                        .HasColumnType("int");

                    b.HasKey("TrainerCode");

                    b.HasIndex("SecurityUserCode");

                    b.ToTable("Trainers", "Training");
                });

            // AppModule and the SharedKernel entities after it describe shared tables that the
            // model maps but migrations never manage, since each one ends in
            // ExcludeFromMigrations.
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

                    // IsLicensed and LicenseNumber are independent. LicenseNumber allows up to
                    // 1000 characters and may be null.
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

            // ConfigParameter stores a ConfigValue text under a string ConfigKey, along with
            // category, type, order, visibility and modification fields.
            modelBuilder.Entity("SharedKernel.Global.Entities.ConfigParameter", b =>
                {
                    // The string key has no HasMaxLength, so it takes nvarchar(450), EF Core's
                    // default for a string key on SQL Server. That width fits the 900-byte index
                    // key limit, since 450 characters at two bytes each make 900 bytes.
                    b.Property<string>("ConfigKey")
                        .HasColumnType("nvarchar(450)");

                    b.Property<string>("Arabic_Name")
                        .HasMaxLength(150)
                        .HasColumnType("nvarchar(150)");

                    b.Property<int>("ConfigCategoryCode")
                        .HasColumnType("int");

                    // ConfigType is a byte stored as tinyint, so its range is 0 to 255.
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

            // Department is keyed by a 20-character string and may belong to a Division through
            // DivisionCode. That optional relationship is declared in a later Department block.
            modelBuilder.Entity("SharedKernel.Global.Entities.Department", b =>
                {
                    // The key is not generated by the database, so callers supply the
                    // DepartmentCode themselves.
                    b.Property<string>("DepartmentCode")
                        .HasMaxLength(20)
                        .HasColumnType("nvarchar(20)");

                    b.Property<string>("Arabic_Name")
                        .HasMaxLength(150)
                        .HasColumnType("nvarchar(150)");

                    // A nullable bool with the SQL default ((0)) and ValueGeneratedOnAdd. When a
                    // new Department has Closed = null, EF Core omits the column, the database
                    // stores 0 (false), and EF Core reads that value back after the insert. The
                    // many Employee, Position and Section columns with ((0)) or ((1)) defaults
                    // follow the same pattern.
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

                    // An index for the optional DivisionCode foreign key to Division.
                    b.HasIndex("DivisionCode");

                    b.ToTable("Departments", (string)null, t =>
                        {
                            t.ExcludeFromMigrations();
                        });
                });

            // Division is keyed by a 20-character string and holds several nullable int codes for
            // managers and officers. The model declares no relationships for those codes.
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

                    // The same nullable Closed flag with a ((0)) default as on Department.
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

            // Employee maps a very wide shared Employees table. In this model only LocationCode
            // and SectionCode are tied to other entities, and EmployeesExtend extends each
            // employee one to one.
            modelBuilder.Entity("SharedKernel.Global.Entities.Employee", b =>
                {
                    // There is no ValueGeneratedOnAdd and no identity call, so the database does
                    // not produce EmployeeCode. A new Employee must be given its code before
                    // insert, and the same code becomes EmployeeExtendCode in EmployeesExtend.
                    b.Property<int>("EmployeeCode")
                        .HasColumnType("int");

                    // A string column with a numeric SQL default. When AccountCode is null on
                    // insert, EF Core omits it and SQL Server converts the default 0 to the text
                    // '0'. CostCenter further down behaves the same way.
                    b.Property<string>("AccountCode")
                        .ValueGeneratedOnAdd()
                        .HasMaxLength(15)
                        .HasColumnType("nvarchar(15)")
                        .HasDefaultValueSql("((0))");

                    b.Property<string>("AccountHours")
                        .HasMaxLength(15)
                        .HasColumnType("nvarchar(15)");

                    // Active defaults to 1 rather than 0, so an Employee inserted with Active =
                    // null is stored with 1. ContractCode, GeneralTypeCode, LocationCode,
                    // MaritalCode, NationalityCode and ReligionCode share the same default of 1.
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

                    // HRStatusCode is a nullable int, and no relationship to HRStatus is declared
                    // in this model.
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

                    // A non-nullable bool with a default of false, handled like
                    // CoursePlan.IsDependOnEmployee. A false value is left out of the INSERT and
                    // written by the database default, while true is sent explicitly.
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

                    // A nullable tinyint that defaults to 1 and is indexed. It is the foreign key
                    // to Location in a later Employee block, so an Employee inserted without a
                    // LocationCode is linked to location code 1.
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

                    // Org4Code to Org9Code are unbounded nvarchar(max) strings with no
                    // relationship in this model.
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

                    // A nullable nvarchar(20) column that matches the Sections key. It is indexed
                    // and used as the foreign key to Section in a later Employee block.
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

                    // Indexes that back the two foreign keys of Employee, one to Location and one
                    // to Section.
                    b.HasIndex("LocationCode");

                    b.HasIndex("SectionCode");

                    b.ToTable("Employees", (string)null, t =>
                        {
                            t.ExcludeFromMigrations();
                        });
                });

            // EmployeesExtend holds further columns for an Employee in a separate table that
            // shares its key. EmployeeExtendCode is both the primary key and the foreign key to
            // the employee, so each employee has at most one extension row.
            modelBuilder.Entity("SharedKernel.Global.Entities.EmployeesExtend", b =>
                {
                    // This key is not generated; its value must equal the owning Employee's
                    // EmployeeCode. For example, extension row 1001 belongs to employee 1001.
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

                    // EmployeesExtend uses the same nullable bool pattern with a ((0)) default for
                    // its flags, so a null flag on insert becomes 0 in the database.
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

                    // A nullable float with a database default of 0, so an omitted HafthaNumber is
                    // stored as 0 rather than NULL.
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

                    // TrainingCategoryCode is a nullable smallint that defaults to 0 and has no
                    // relationship in this model.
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

                    // Excluded from migrations like Employees, so the column layout of both tables
                    // is maintained outside migrations.
                    b.ToTable("EmployeesExtend", (string)null, t =>
                        {
                            t.ExcludeFromMigrations();
                        });
                });

            // HRStatus has an identity key in the model. For a table outside migrations, that
            // setting only tells EF Core that the database assigns HRStatusCode on insert.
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

                    // IsTerminated is a non-nullable bool, unlike the other HRStatus flags, so it
                    // holds true or false and never NULL.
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

            // Language is the only excluded entity that names its schema, dbo, explicitly; the
            // others pass null and use the default schema. CoursePlan.LanguageCode refers to this
            // table through a required relationship, and Language also has an Audit part.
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

                    // The owned Audit part in the Language audit block maps to the same
                    // dbo.Languages, which keeps the audit columns in the language row. Naming
                    // another table or schema there would split them out into that table.
                    b.ToTable("Languages", "dbo", t =>
                        {
                            t.ExcludeFromMigrations();
                        });
                });

            // Level is keyed by a tinyint that the database does not generate. CoursePlanLevel
            // refers to it with the same byte type.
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
                    // The key is a tinyint, so at most 256 location codes, 0 to 255, can exist.
                    // Employee.LocationCode uses the same byte type.
                    b.Property<byte>("LocationCode")
                        .HasColumnType("tinyint");

                    b.Property<string>("ArabicCompanyAddress")
                        .HasMaxLength(100)
                        .HasColumnType("nvarchar(100)");

                    b.Property<string>("ArabicCompanyArea")
                        .HasMaxLength(50)
                        .HasColumnType("nvarchar(50)");

                    // HasColumnName with the property's own name fixes the column name explicitly.
                    // GMArabicName and GMEnglishName below do the same.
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

            // Position is keyed by a 30-character string, which CoursePlanPosition.PositionCode
            // refers to.
            modelBuilder.Entity("SharedKernel.Global.Entities.Position", b =>
                {
                    b.Property<string>("PositionCode")
                        .HasMaxLength(30)
                        .HasColumnType("nvarchar(30)");

                    // Actual and Budget are nullable smallints that default to 0. The Foreigner
                    // and Local variants beside them are nullable floats without defaults.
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

            // Section is keyed by a 20-character string and optionally belongs to a Department.
            // Employee.SectionCode and CoursePlanSection.SectionCode both refer to this key.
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

                    // An index for the optional DepartmentCode foreign key to Department.
                    b.HasIndex("DepartmentCode");

                    b.ToTable("Sections", (string)null, t =>
                        {
                            t.ExcludeFromMigrations();
                        });
                });

            // SecurityUser has an identity key and two required names. Trainer.SecurityUserCode
            // refers to it, with no inverse collection configured here.
            modelBuilder.Entity("SharedKernel.Global.Entities.SecurityUser", b =>
                {
                    b.Property<int>("SecurityUserCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("SecurityUserCode"));

                    b.Property<string>("Arabic_Name")
                        .IsRequired()
                        .HasMaxLength(150)
                        .HasColumnType("nvarchar(150)");

                    // DefaultMenuCode and UserTypeCode are nullable ints with no relationship
                    // declared in this model.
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

                    // SecurityGroupCode and SecurityLevel are non-nullable ints with no lookup
                    // table in this model.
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

            // SystemMenu carries a nullable ParentID and a nullable Sequence. The model declares
            // no relationship on ParentID.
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

            // The second AcademicYear block adds the owned CreateModify type under the navigation
            // Audit. An owned type has no table of its own here, so its four properties become
            // columns of the owner's row. That is why Up lists CreatedBy, CreationDate, ModifiedBy
            // and ModificationDate inside the AcademicYears table.
            modelBuilder.Entity("DAL.Training.Entities.AcademicYear", b =>
                {
                    b.OwnsOne("SharedKernel.Global.Entities.CreateModify", "Audit", b1 =>
                        {
                            // The owned type's key is a shadow property with the owner's key name
                            // and type. It serves as both its primary key and its foreign key to
                            // AcademicYear, so the owner and its audit data share one row.
                            b1.Property<int>("AcademicYearCode")
                                .HasColumnType("int");

                            // These explicit column names produce the plain CreatedBy,
                            // CreationDate, ModificationDate and ModifiedBy columns created in Up.
                            // The other owners configure no names, so their audit columns follow
                            // EF Core's default naming for owned properties.
                            b1.Property<int>("CreatedBy")
                                .HasColumnType("int")
                                .HasColumnName("CreatedBy");

                            // This is SQL datetime, not datetime2, so values are rounded to
                            // increments of about 3.33 milliseconds. Dates before 1753 cannot be
                            // stored, so DateTime.MinValue in CreationDate makes the insert fail.
                            b1.Property<DateTime>("CreationDate")
                                .HasColumnType("datetime")
                                .HasColumnName("CreationDate");

                            // ModificationDate and ModifiedBy are nullable, so a row that has
                            // never been modified keeps NULL in both. CreatedBy and CreationDate
                            // are non-nullable.
                            b1.Property<DateTime?>("ModificationDate")
                                .HasColumnType("datetime")
                                .HasColumnName("ModificationDate");

                            b1.Property<int?>("ModifiedBy")
                                .HasColumnType("int")
                                .HasColumnName("ModifiedBy");

                            b1.HasKey("AcademicYearCode");

                            // Mapping to the owner's own table and schema is table splitting. If
                            // this named another table, the audit data would move there and Up
                            // would need a second table.
                            b1.ToTable("AcademicYears", "Training");

                            b1.WithOwner()
                                .HasForeignKey("AcademicYearCode");
                        });

                    // Only AcademicYear marks Audit as required, which matches the NOT NULL
                    // CreatedBy and CreationDate columns in Up. Saving an AcademicYear whose Audit
                    // is null fails. The other owners leave Audit optional, so EF Core treats
                    // their audit part as a dependent that may be absent.
                    b.Navigation("Audit")
                        .IsRequired();
                });

            // The second Course block adds a required many-to-one link to CourseCategory through
            // CourseCategoryCode, with Restrict on delete. Example: deleting a category that two
            // courses still refer to is refused until those courses are moved or deleted, and EF
            // Core does not remove or reassign them.
            modelBuilder.Entity("DAL.Training.Entities.Course", b =>
                {
                    b.HasOne("DAL.Training.Entities.CourseCategory", "CourseCategory")
                        .WithMany("Courses")
                        .HasForeignKey("CourseCategoryCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    // Course's audit part is optional and uses default column names. Its key,
                    // CourseCode, also acts as the link to the owning Course row.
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

                    // Binds the Audit and CourseCategory relationships to the entity's navigation
                    // properties of those names, which lazy loading fills on access for the
                    // category.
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

            // Each CourseMedia must belong to an existing Course. With Restrict, deleting a Course
            // is refused while any CourseMedia row still carries its CourseCode.
            modelBuilder.Entity("DAL.Training.Entities.CourseMedia", b =>
                {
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

            // CourseOutLine has two relationships: a required one to its Course, and an optional
            // self-reference from ParentCode to another CourseOutLine. The inverse of the
            // self-reference is the CourseOutLines collection on the parent entry.
            modelBuilder.Entity("DAL.Training.Entities.CourseOutLine", b =>
                {
                    b.HasOne("DAL.Training.Entities.Course", "Course")
                        .WithMany("CourseOutLines")
                        .HasForeignKey("CourseCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    // Restrict on the self-reference means a parent entry cannot be deleted while
                    // children point at it, so a tree must be removed starting from the leaves.
                    // Example: with A as the root and B as its child, deleting A fails until B is
                    // deleted or B's ParentCode is set to null.
                    b.HasOne("DAL.Training.Entities.CourseOutLine", "ParentCourseOutLine")
                        .WithMany("CourseOutLines")
                        .HasForeignKey("ParentCode")
                        .OnDelete(DeleteBehavior.Restrict);

                    // The audit key here is a Guid because an owned type takes the key type of its
                    // owner.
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

            // The second CoursePlan block adds four outgoing relationships, each with Restrict.
            // Course and Language are required. ExternalTrainer (a Trainer) and InternalTrainer
            // (an Employee) are optional, so as far as the schema is concerned a plan can have
            // either trainer, both, or neither.
            modelBuilder.Entity("DAL.Training.Entities.CoursePlan", b =>
                {
                    b.HasOne("DAL.Training.Entities.Course", "Course")
                        .WithMany("CoursePlans")
                        .HasForeignKey("CourseCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    // Trainer.CoursePlans is the inverse, so a trainer's plans can be loaded from
                    // the trainer side. Deleting a trainer who is still named on a plan is
                    // refused.
                    b.HasOne("DAL.Training.Entities.Trainer", "ExternalTrainer")
                        .WithMany("CoursePlans")
                        .HasForeignKey("ExternalTrainerCode")
                        .OnDelete(DeleteBehavior.Restrict);

                    // WithMany() is given no name because Employee has no collection of plans.
                    // This link can therefore be navigated only from CoursePlan.InternalTrainer.
                    b.HasOne("SharedKernel.Global.Entities.Employee", "InternalTrainer")
                        .WithMany()
                        .HasForeignKey("InternalTrainerCode")
                        .OnDelete(DeleteBehavior.Restrict);

                    // This is required, so each plan needs a LanguageCode that exists in
                    // dbo.Languages. Restrict blocks deleting a language that a plan still uses.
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

            // These are CoursePlanEmployee's two required links, both with Restrict, so deleting
            // its CoursePlan or its Employee is refused while the link row exists. No Audit part
            // is configured for this entity.
            modelBuilder.Entity("DAL.Training.Entities.CoursePlanEmployee", b =>
                {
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

            // Degree rows follow the same pattern as CoursePlanEmployee and add an Audit part.
            // Again, the Employee side has no inverse collection.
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

            // CoursePlanLevel has required links to CoursePlan and to Level, and Level has no
            // inverse collection. Restrict stops a Level from being deleted while a plan uses it.
            modelBuilder.Entity("DAL.Training.Entities.CoursePlanLevel", b =>
                {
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

            // CoursePlanMedia has an optional link to CourseMedia and a required one to
            // CoursePlan. Restrict applies to the optional link too, so deleting a CourseMedia row
            // that a plan media row still points at is refused rather than setting CourseMediaCode
            // to null.
            modelBuilder.Entity("DAL.Training.Entities.CoursePlanMedia", b =>
                {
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

            // This has the same shape as CourseOutLine: a required link to the plan and an
            // optional Restrict self-reference through ParentCode. Plan outline trees must also be
            // deleted from the leaves up.
            modelBuilder.Entity("DAL.Training.Entities.CoursePlanOutLine", b =>
                {
                    b.HasOne("DAL.Training.Entities.CoursePlan", "CoursePlan")
                        .WithMany("CoursePlanOutLines")
                        .HasForeignKey("CoursePlanCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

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

            // CoursePlanPosition requires both a plan and a Position. The foreign key is the
            // string PositionCode, compared with Positions.PositionCode.
            modelBuilder.Entity("DAL.Training.Entities.CoursePlanPosition", b =>
                {
                    b.HasOne("DAL.Training.Entities.CoursePlan", "CoursePlan")
                        .WithMany("CoursePlanPositions")
                        .HasForeignKey("CoursePlanCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.HasOne("SharedKernel.Global.Entities.Position", "Position")
                        .WithMany()
                        .HasForeignKey("PositionCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.Navigation("CoursePlan");

                    b.Navigation("Position");
                });

            // The registration links repeat those of CoursePlanEmployee and add an Audit part,
            // with Restrict on both sides.
            modelBuilder.Entity("DAL.Training.Entities.CoursePlanRegistration", b =>
                {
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

            // CoursePlanSection requires a plan and a Section, matched by the string SectionCode.
            // Section has no inverse collection for it.
            modelBuilder.Entity("DAL.Training.Entities.CoursePlanSection", b =>
                {
                    b.HasOne("DAL.Training.Entities.CoursePlan", "CoursePlan")
                        .WithMany("CoursePlanSections")
                        .HasForeignKey("CoursePlanCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.HasOne("SharedKernel.Global.Entities.Section", "Section")
                        .WithMany()
                        .HasForeignKey("SectionCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.Navigation("CoursePlan");

                    b.Navigation("Section");
                });

            // Each session must belong to an existing plan. With Restrict, a plan cannot be
            // deleted while any of its sessions exist.
            modelBuilder.Entity("DAL.Training.Entities.CoursePlanSession", b =>
                {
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

            // Attendance hangs off a session, not off the plan, and each link in that chain uses
            // Restrict. Example: to delete a plan that has one session with three attendance rows,
            // the three attendance rows go first, then the session, and then the plan, once its
            // other child rows are also gone.
            modelBuilder.Entity("DAL.Training.Entities.CoursePlanSessionAttendance", b =>
                {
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

            // NotificationUser's required link to Notification specifies no OnDelete, so EF Core's
            // default for a required relationship, Cascade, applies: deleting a tracked
            // Notification also deletes its tracked NotificationUser rows. The constraint name
            // FK_NotificationUser_Notification is fixed here, and because both tables are
            // excluded, no migration creates that constraint.
            modelBuilder.Entity("DAL.Training.Entities.NotificationUser", b =>
                {
                    b.HasOne("DAL.Training.Entities.Notification", "Notification")
                        .WithMany("NotificationUsers")
                        .HasForeignKey("NotificationCode")
                        .IsRequired()
                        .HasConstraintName("FK_NotificationUser_Notification");

                    b.Navigation("Notification");
                });

            // An optional link from Trainer to SecurityUser with Restrict. SecurityUser has no
            // collection of trainers.
            modelBuilder.Entity("DAL.Training.Entities.Trainer", b =>
                {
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

            // Department's link to Division is optional and names no OnDelete, so EF Core's
            // default for optional relationships, ClientSetNull, applies. When a Division is
            // deleted, EF Core sets DivisionCode to null on the tracked Departments, and the
            // database is not asked to cascade.
            modelBuilder.Entity("SharedKernel.Global.Entities.Department", b =>
                {
                    b.HasOne("SharedKernel.Global.Entities.Division", "Division")
                        .WithMany("Departments")
                        .HasForeignKey("DivisionCode")
                        .HasConstraintName("FK_Departments_Divisions");

                    b.Navigation("Division");
                });

            // Both Employee links are optional because LocationCode and SectionCode are nullable.
            // Both carry explicit constraint names and, like Department, use EF Core's default
            // ClientSetNull on delete.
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

            // A one-to-one link between Employee and EmployeesExtend. HasForeignKey names the
            // dependent type because either side of a one-to-one could hold the key; here
            // EmployeesExtend holds it, through its primary key. Cascade means deleting an
            // Employee also deletes its extension row, so removing employee 1001 removes
            // EmployeesExtend 1001.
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

            // Language's audit part is mapped to dbo.Languages so that it stays in the language
            // row.
            modelBuilder.Entity("SharedKernel.Global.Entities.Language", b =>
                {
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

            // Section's optional link to Department through DepartmentCode completes the chain
            // that runs from Division through Department and Section to Employee.
            modelBuilder.Entity("SharedKernel.Global.Entities.Section", b =>
                {
                    b.HasOne("SharedKernel.Global.Entities.Department", "Department")
                        .WithMany("Sections")
                        .HasForeignKey("DepartmentCode")
                        .HasConstraintName("FK_Sections_Departments");

                    b.Navigation("Department");
                });

            // The last group of blocks only names the inverse navigations on the principal side.
            // It comes after every relationship because a navigation can be bound only to a
            // relationship that already exists in the model.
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

            // CourseOutLines on an outline entry holds its child entries and is the inverse of
            // ParentCourseOutLine.
            modelBuilder.Entity("DAL.Training.Entities.CourseOutLine", b =>
                {
                    b.Navigation("CourseOutLines");
                });

            // These are the nine child collections of a plan, and each one uses Restrict. Before a
            // CoursePlan can be deleted, all of its degrees, employees, levels, media, outline
            // entries, positions, registrations, sections and sessions must be removed.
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

            // A single reference rather than a collection, because the EmployeesExtend
            // relationship is one to one.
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

        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Creates the only new table of this migration. The eight columns are AcademicYear's
            // four own properties followed by the four audit columns of its owned Audit part.
            // IDENTITY 1, 1 numbers rows 1, 2, 3 in insert order, and only ModifiedBy and
            // ModificationDate accept NULL.
            migrationBuilder.CreateTable(
                name: "AcademicYears",
                schema: "Training",
                columns: table => new
                {
                    AcademicYearCode = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    Name = table.Column<string>(type: "nvarchar(150)", maxLength: 150, nullable: false),
                    Arabic_Name = table.Column<string>(type: "nvarchar(150)", maxLength: 150, nullable: false),
                    IsActive = table.Column<bool>(type: "bit", nullable: false),
                    CreatedBy = table.Column<int>(type: "int", nullable: false),
                    CreationDate = table.Column<DateTime>(type: "datetime", nullable: false),
                    ModifiedBy = table.Column<int>(type: "int", nullable: true),
                    ModificationDate = table.Column<DateTime>(type: "datetime", nullable: true)
                },
                constraints: table =>
                {
                    // Names the primary key constraint PK_AcademicYears on AcademicYearCode.
                    // Dropping the table in Down removes this constraint along with it.
                    table.PrimaryKey("PK_AcademicYears", x => x.AcademicYearCode);
                });
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Reverses Up by dropping the table of the same name and schema, and any academic
            // years stored by then are lost. The schema argument matters, because without it the
            // drop would target AcademicYears in the default schema.
            migrationBuilder.DropTable(
                name: "AcademicYears",
                schema: "Training");
        }
    }
}
