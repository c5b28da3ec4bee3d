/*
 * Describes the TrainingContext model as it stood at the latest migration, so that EF Core
 * migrations can compare it with the current model and emit only the schema changes made since
 * then. BuildModel makes three passes over one ModelBuilder: first each entity's columns, key,
 * indexes and table; then each entity's references, owned Audit blocks and delete rules; last the
 * collection navigations on the principal side. Training tables sit in the Training schema and are
 * created by migrations. Shared HR, security and notification tables are mapped with
 * ExcludeFromMigrations, so queries and joins can reach them but migrations never create or alter
 * them. Entity types are named by string rather than by class, so BuildModel still compiles if
 * those classes are renamed or removed.
 */
using System;
using DAL.Training.ApplicationContext;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;
#nullable disable
namespace Migrations.Training.Migrations
{
    /// <summary>
    /// Binds this snapshot to TrainingContext. When a migration is added for that context, the
    /// tooling finds this class by the attribute and treats it as the starting point for the diff.
    /// Any other context in the same assembly needs its own snapshot class carrying its own
    /// attribute.
    /// </summary>
    [DbContext(typeof(TrainingContext))]
    internal class TrainingContextModelSnapshot : ModelSnapshot
    {
        public TrainingContextModelSnapshot()
        {
        }

        /// <summary>
        /// The ModelSnapshot base calls this method to build the Model it exposes. Every call below
        /// describes the database as the last migration left it. If a line here is changed without
        /// a matching migration, the next diff treats that change as already applied and emits no
        /// operation for it, so the database and the model drift apart.
        /// </summary>
        protected override void BuildModel(ModelBuilder modelBuilder)
        {
#pragma warning disable 612, 618
            modelBuilder
                .HasAnnotation("ProductVersion", "9.0.9")
                .HasAnnotation("Proxies:ChangeTracking", false)
                .HasAnnotation("Proxies:CheckEquality", false)
                .HasAnnotation("Proxies:LazyLoading", true)
                .HasAnnotation("Relational:MaxIdentifierLength", 128);

            // Makes SQL Server IDENTITY the model-wide value-generation strategy for integer keys.
            // With no seed or increment annotated, the defaults of 1 and 1 apply. Each int key
            // further down repeats the choice for its own property with UseIdentityColumn.
            SqlServerModelBuilderExtensions.UseIdentityColumns(modelBuilder);

            // First pass for AcademicYear: only its own columns appear here. Its Audit columns
            // share the same table but are declared in the second pass, where owned types and
            // relationships are configured.
            modelBuilder.Entity("DAL.Training.Entities.AcademicYear", b =>
                {
                    // ValueGeneratedOnAdd together with the identity call below means EF leaves
                    // this column out of the INSERT and reads back the value SQL Server assigns.
                    // If a caller sets a nonzero key before Add, EF sends it, and SQL Server
                    // rejects an explicit value for an identity column unless IDENTITY_INSERT is
                    // on.
                    b.Property<int>("AcademicYearCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    // Attaches the IDENTITY strategy to this one property. Without it, the
                    // property would rely only on the model-wide default from UseIdentityColumns
                    // above.
                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("AcademicYearCode"));

                    // IsRequired makes the column NOT NULL, so saving null fails at the database.
                    // EF does not check the 150-character limit before sending, so a 151-character
                    // name reaches SQL Server and fails there with a truncation error, and the
                    // whole SaveChanges batch rolls back.
                    b.Property<string>("Arabic_Name")
                        .IsRequired()
                        .HasMaxLength(150)
                        .HasColumnType("nvarchar(150)");

                    // A non-nullable bool with no default: EF always sends the CLR value, so a new
                    // year that never sets IsActive is stored as 0 (false).
                    b.Property<bool>("IsActive")
                        .HasColumnType("bit");

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasMaxLength(150)
                        .HasColumnType("nvarchar(150)");

                    // A single-column primary key. Migrations name it PK_AcademicYears.
                    b.HasKey("AcademicYearCode");

                    // Places the table in the Training schema, so both migrations and queries
                    // address it as [Training].[AcademicYears]. Moving it to another schema needs
                    // a migration that renames or moves the table.
                    b.ToTable("AcademicYears", "Training");
                });

            // First pass for Course: its scalar columns and its two foreign-key columns. The
            // relationships that use those columns are declared in the second pass.
            modelBuilder.Entity("DAL.Training.Entities.Course", b =>
                {
                    b.Property<int>("CourseCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("CourseCode"));

                    // Nullable int, so a course may have no academic year at all. The optional
                    // relationship declared later uses this column as its foreign key.
                    b.Property<int?>("AcademicYearCode")
                        .HasColumnType("int");

                    b.Property<string>("Arabic_Name")
                        .IsRequired()
                        .HasMaxLength(150)
                        .HasColumnType("nvarchar(150)");

                    // Non-nullable int, so every course needs a category. Inserting a code that
                    // matches no CourseCategories row fails on the foreign-key constraint.
                    b.Property<int>("CourseCategoryCode")
                        .HasColumnType("int");

                    // Optional free text with a 500-character limit. CourseDescription, CourseInfo
                    // and CourseRequirments below follow the same rule, so null is allowed but
                    // text longer than 500 characters fails when saved.
                    b.Property<string>("CourseContents")
                        .HasMaxLength(500)
                        .HasColumnType("nvarchar(500)");

                    b.Property<string>("CourseDescription")
                        .HasMaxLength(500)
                        .HasColumnType("nvarchar(500)");

                    b.Property<string>("CourseInfo")
                        .HasMaxLength(500)
                        .HasColumnType("nvarchar(500)");

                    // Stored as a plain int with no check constraint, so the database accepts any
                    // int value here.
                    b.Property<int>("CourseLevel")
                        .HasColumnType("int");

                    b.Property<string>("CourseRequirments")
                        .HasMaxLength(500)
                        .HasColumnType("nvarchar(500)");

                    // Holds a file name only, capped at 50 characters. A 60-character name fails
                    // at save time, so callers that build names, for example by adding prefixes,
                    // must stay within the limit.
                    b.Property<string>("CoverPhotoFileName")
                        .HasMaxLength(50)
                        .HasColumnType("nvarchar(50)");

                    // English and Arabic names are both required, at 150 characters each, the same
                    // pair used by most Training lookup tables in this model.
                    b.Property<string>("Name")
                        .IsRequired()
                        .HasMaxLength(150)
                        .HasColumnType("nvarchar(150)");

                    b.HasKey("CourseCode");

                    // An index on each foreign-key column, which EF adds by convention for
                    // relationships. Migrations name this one IX_Courses_AcademicYearCode, and the
                    // next index follows the same pattern for CourseCategoryCode.
                    b.HasIndex("AcademicYearCode");

                    b.HasIndex("CourseCategoryCode");

                    b.ToTable("Courses", "Training");
                });

            // A plain lookup of names keyed by identity. Courses point at it through the required
            // CourseCategoryCode column.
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

            // Media items attached to a course. CourseCode is the required link to the owning
            // course. FileName, Link and Description are optional, while Title is required.
            modelBuilder.Entity("DAL.Training.Entities.CourseMedia", b =>
                {
                    b.Property<int>("CourseMediaCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("CourseMediaCode"));

                    // Non-nullable, so a media row cannot exist without a course. Because of the
                    // Restrict rule in the second pass, a course cannot be deleted while its media
                    // rows remain.
                    b.Property<int>("CourseCode")
                        .HasColumnType("int");

                    b.Property<string>("Description")
                        .HasMaxLength(500)
                        .HasColumnType("nvarchar(500)");

                    // FileName has the same 50-character cap as Course.CoverPhotoFileName, while
                    // Link allows up to 500 characters.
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

            // Course outlines form a tree. Each node belongs to one course and may point at a
            // parent node through ParentCode. Unlike most keys here, the key is a Guid rather than
            // an identity int.
            modelBuilder.Entity("DAL.Training.Entities.CourseOutLine", b =>
                {
                    // ValueGeneratedOnAdd on a Guid key with no SQL default means the SQL Server
                    // provider creates a sequential Guid on the client when the entity is added.
                    // The key is therefore known before SaveChanges, and a child can reference a
                    // parent that is added in the same save.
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

                    // Nullable, so top-level outline nodes store NULL. Child nodes store their
                    // parent's CourseOutLineCode, which the self-referencing relationship in the
                    // second pass uses as its foreign key.
                    b.Property<Guid?>("ParentCode")
                        .HasColumnType("uniqueidentifier");

                    b.HasKey("CourseOutLineCode");

                    b.HasIndex("CourseCode");

                    // Indexes the parent link, so loading the children of one node seeks on
                    // ParentCode instead of scanning the table.
                    b.HasIndex("ParentCode");

                    b.ToTable("CourseOutLines", "Training");
                });

            // First pass for CoursePlan, a scheduled run of a course. It holds capacities, dates,
            // trainer and language links, grading settings and location text. Most child tables in
            // the Training schema hang off its key.
            modelBuilder.Entity("DAL.Training.Entities.CoursePlan", b =>
                {
                    b.Property<int>("CoursePlanCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("CoursePlanCode"));

                    // Capacity and CapacityWaitingList are independent non-nullable ints with no
                    // check constraint, so the database accepts any int value in either column,
                    // including zero or negative numbers.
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

                    // No unique index covers CoursePlanNumber, so the database allows two plans
                    // with the same number, whether for the same course or different ones.
                    b.Property<int>("CoursePlanNumber")
                        .HasColumnType("int");

                    // Both this column and CoursePlanContents are required, at 500 characters
                    // each, so a plan cannot be saved with null text in either.
                    b.Property<string>("CoursePlanRequirments")
                        .IsRequired()
                        .HasMaxLength(500)
                        .HasColumnType("nvarchar(500)");

                    b.Property<int>("DaysCount")
                        .HasColumnType("int");

                    // ExternalTrainerCode points at a Trainer row and InternalTrainerCode points
                    // at an Employee row. Both are nullable, and nothing in this model requires
                    // either one, or forbids both, to be set.
                    b.Property<int?>("ExternalTrainerCode")
                        .HasColumnType("int");

                    // Maps to SQL float. Null is stored as NULL, which stays distinct from 0, and
                    // the same applies to MaxDegree and SuccessDegree below.
                    b.Property<double?>("Fees")
                        .HasColumnType("float");

                    // The SQL date type keeps no time of day, so a DateTime set to 14:30 reads
                    // back as midnight of the same day. ToDate below behaves the same way.
                    b.Property<DateTime>("FromDate")
                        .HasColumnType("date");

                    b.Property<int?>("InternalTrainerCode")
                        .HasColumnType("int");

                    // A database default of false paired with ValueGeneratedOnAdd: when the CLR
                    // value is false, EF omits the column from the INSERT and SQL Server fills in
                    // false. When it is true, EF sends it. Either way the stored value matches
                    // what the caller set.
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

                    // Nullable bool, so a plan can hold true, false or NULL. Unlike
                    // IsDependOnEmployee, it has no default.
                    b.Property<bool?>("IsRequiredPositionCourse")
                        .HasColumnType("bit");

                    b.Property<int>("LanguageCode")
                        .HasColumnType("int");

                    // Location, LocationAddress and LocationMapLink are all required, with limits
                    // of 200, 200 and 500 characters. A plan with no physical location still needs
                    // non-null values in these columns.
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

                    // A non-nullable count of days. No constraint relates it to DaysCount, so the
                    // database accepts a minimum that is larger than the total.
                    b.Property<int>("MinimumAttendanceDaysCount")
                        .HasColumnType("int");

                    // Nullable day counts. NULL is kept apart from zero, and
                    // RegisterBeforeStartDaysCount below follows the same rule.
                    b.Property<int?>("PublishBeforeStartDaysCount")
                        .HasColumnType("int");

                    b.Property<int?>("RegisterBeforeStartDaysCount")
                        .HasColumnType("int");

                    // Stored as free text of up to 50 characters. The database imposes no format
                    // on it.
                    b.Property<string>("SemesterTypes")
                        .HasMaxLength(50)
                        .HasColumnType("nvarchar(50)");

                    // A plain int with no check constraint.
                    b.Property<int>("Status")
                        .HasColumnType("int");

                    b.Property<double?>("SuccessDegree")
                        .HasColumnType("float");

                    b.Property<DateTime>("ToDate")
                        .HasColumnType("date");

                    // Besides the key, four foreign-key indexes follow, one for each reference
                    // configured in the second pass: CourseCode, ExternalTrainerCode,
                    // InternalTrainerCode and LanguageCode.
                    b.HasKey("CoursePlanCode");

                    b.HasIndex("CourseCode");

                    b.HasIndex("ExternalTrainerCode");

                    b.HasIndex("InternalTrainerCode");

                    b.HasIndex("LanguageCode");

                    b.ToTable("CoursePlans", "Training");
                });

            // Links an employee to a plan under its own identity key. There is no unique index on
            // the pair of CoursePlanCode and EmployeeCode, so the same employee can be linked to
            // the same plan more than once.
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

                    b.HasIndex("CoursePlanCode");

                    b.HasIndex("EmployeeCode");

                    b.ToTable("CoursePlanEmployees", "Training");
                });

            // Stores one Degree value per row for an employee in a plan. As with
            // CoursePlanEmployee, no unique index prevents several rows for the same pair.
            modelBuilder.Entity("DAL.Training.Entities.CoursePlanEmployeeDegree", b =>
                {
                    b.Property<int>("CoursePlanEmployeeDegreeCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("CoursePlanEmployeeDegreeCode"));

                    b.Property<int>("CoursePlanCode")
                        .HasColumnType("int");

                    // Non-nullable float, so every degree row holds a number. Nothing here bounds
                    // it by the plan's MaxDegree.
                    b.Property<double>("Degree")
                        .HasColumnType("float");

                    b.Property<int>("EmployeeCode")
                        .HasColumnType("int");

                    b.HasKey("CoursePlanEmployeeDegreeCode");

                    b.HasIndex("CoursePlanCode");

                    b.HasIndex("EmployeeCode");

                    b.ToTable("CoursePlanEmployeeDegrees", "Training");
                });

            // Links a plan to levels from the shared Levels table, with optional English and
            // Arabic descriptions of up to 500 characters each.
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

                    // tinyint, matching the byte key of Level, so valid codes run from 0 to 255.
                    // The foreign-key column and the principal key must keep the same type for the
                    // relationship to map.
                    b.Property<byte>("LevelCode")
                        .HasColumnType("tinyint");

                    b.HasKey("CoursePlanLevelCode");

                    b.HasIndex("CoursePlanCode");

                    b.HasIndex("LevelCode");

                    b.ToTable("CoursePlanLevels", "Training");
                });

            // Media attached to a plan. CourseMediaCode is nullable, so a plan's media row may
            // point back at a course-level media item or stand alone.
            modelBuilder.Entity("DAL.Training.Entities.CoursePlanMedia", b =>
                {
                    b.Property<int>("CoursePlanMediaCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("CoursePlanMediaCode"));

                    // Nullable int that links to CourseMedia. The Restrict rule in the second pass
                    // stops a course media item from being deleted while plan media still
                    // reference it.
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

            // Mirrors the CourseOutLine tree, but scoped to a plan: a Guid key created on the
            // client, a required CoursePlanCode and an optional ParentCode that points at another
            // plan outline node.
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

            // Links a plan to positions from the shared Positions table, keyed by the Position
            // string code.
            modelBuilder.Entity("DAL.Training.Entities.CoursePlanPosition", b =>
                {
                    b.Property<int>("CoursePlanPositionCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("CoursePlanPositionCode"));

                    b.Property<int>("CoursePlanCode")
                        .HasColumnType("int");

                    // The column type is set directly to nvarchar(30) without HasMaxLength,
                    // matching the Position key's type. If the key length of the Positions table
                    // changes, this column has to change with it, or the foreign key will not map.
                    b.Property<string>("PositionCode")
                        .IsRequired()
                        .HasColumnType("nvarchar(30)");

                    b.HasKey("CoursePlanPositionCode");

                    b.HasIndex("CoursePlanCode");

                    b.HasIndex("PositionCode");

                    b.ToTable("CoursePlanPositions", "Training");
                });

            // One registration per row, with an int RegistrationStatus. No unique index stops an
            // employee from registering twice for the same plan.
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

                    b.Property<int>("RegistrationStatus")
                        .HasColumnType("int");

                    b.HasKey("CoursePlanRegistrationCode");

                    b.HasIndex("CoursePlanCode");

                    b.HasIndex("EmployeeCode");

                    b.ToTable("CoursePlanRegistrations", "Training");
                });

            // Links a plan to sections from the shared Sections table, with a flag that applies
            // the plan to all positions within that section.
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

                    // nvarchar(20), matching the Section key. Like PositionCode above, it sets
                    // only the column type, so its length is tied to the principal's key
                    // definition.
                    b.Property<string>("SectionCode")
                        .IsRequired()
                        .HasColumnType("nvarchar(20)");

                    b.HasKey("CoursePlanSectionCode");

                    b.HasIndex("CoursePlanCode");

                    b.HasIndex("SectionCode");

                    b.ToTable("CoursePlanSections", "Training");
                });

            // A single dated session of a plan, with a start time and an end time.
            modelBuilder.Entity("DAL.Training.Entities.CoursePlanSession", b =>
                {
                    b.Property<int>("CoursePlanSessionCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("CoursePlanSessionCode"));

                    b.Property<int>("CoursePlanCode")
                        .HasColumnType("int");

                    // The SQL time type holds 00:00 up to just under 24:00. A TimeSpan of one day
                    // or more, or a negative one, cannot be stored, so FromTime and ToTime must be
                    // times of day and not durations. No constraint requires ToTime to come after
                    // FromTime.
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

            // One attendance mark per employee per session, with an int Status. No unique index on
            // session and employee stops duplicate marks.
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

                    b.Property<int>("Status")
                        .HasColumnType("int");

                    b.HasKey("CoursePlanSessionAttendanceCode");

                    b.HasIndex("CoursePlanSessionCode");

                    b.HasIndex("EmployeeCode");

                    b.ToTable("CoursePlanSessionAttendances", "Training");
                });

            // Mapped for reading and writing but excluded from migrations, so its table must
            // already exist. The null schema argument leaves the schema unqualified, so the
            // database resolves it against the connection user's default schema.
            modelBuilder.Entity("DAL.Training.Entities.Notification", b =>
                {
                    b.Property<int>("NotificationCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("NotificationCode"));

                    // Body, NotificationUrl and Subject are nvarchar(max) with no length limit,
                    // and all three are nullable.
                    b.Property<string>("Body")
                        .HasColumnType("nvarchar(max)");

                    b.Property<int>("CreatedBy")
                        .HasColumnType("int");

                    // datetime2 here, while the Audit CreationDate columns further down use
                    // datetime. datetime2 accepts DateTime values back to year 1.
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

                    // ExcludeFromMigrations keeps the table in the model but stops migrations from
                    // creating, altering or dropping it. The same option appears on every shared
                    // table below.
                    b.ToTable("Notification", null, t => t.ExcludeFromMigrations());
                });

            // Per-user delivery state for a notification: opened, read and action-taken flags,
            // plus a nullable reading time.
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

                    // Nullable datetime2, so rows that have not been read can keep NULL here.
                    b.Property<DateTime?>("ReadingDate")
                        .HasColumnType("datetime2");

                    b.Property<int>("UserCode")
                        .HasColumnType("int");

                    b.HasKey("NotificationUserCode");

                    b.HasIndex("NotificationCode");

                    b.ToTable("NotificationUser", null, t => t.ExcludeFromMigrations());
                });

            // Mapped to dbo.Rec_PositionCourses with an explicit schema, unlike most of the shared
            // tables, and excluded from migrations.
            modelBuilder.Entity("DAL.Training.Entities.PositionCourse", b =>
                {
                    b.Property<int>("PositionCourseCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("PositionCourseCode"));

                    b.Property<int>("CourseCode")
                        .HasColumnType("int");

                    // PositionCode is a required nvarchar(max) column of its own. The link to
                    // Position goes through the separate nullable PositionNavigationPositionCode
                    // column below, whose nvarchar(30) type matches the Position key.
                    b.Property<string>("PositionCode")
                        .IsRequired()
                        .HasColumnType("nvarchar(max)");

                    b.Property<string>("PositionNavigationPositionCode")
                        .HasColumnType("nvarchar(30)");

                    b.HasKey("PositionCourseCode");

                    b.HasIndex("CourseCode");

                    b.HasIndex("PositionNavigationPositionCode");

                    b.ToTable("Rec_PositionCourses", "dbo", t => t.ExcludeFromMigrations());
                });

            // Trainers in the Training schema. Each can optionally point at a SecurityUser through
            // SecurityUserCode.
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

                    // Nullable, so a trainer need not have a login. Restrict in the second pass
                    // stops a linked SecurityUser row from being deleted through EF while a
                    // trainer still references it.
                    b.Property<int?>("SecurityUserCode")
                        .HasColumnType("int");

                    b.HasKey("TrainerCode");

                    b.HasIndex("SecurityUserCode");

                    b.ToTable("Trainers", "Training");
                });

            // A shared module table, excluded from migrations. LicenseNumber allows up to 1000
            // characters, and IsLicensed is a separate non-nullable flag.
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

                    b.ToTable("AppModule", null, t => t.ExcludeFromMigrations());
                });

            // Keyed by a string, so no identity applies. The caller must supply ConfigKey.
            modelBuilder.Entity("SharedKernel.Global.Entities.ConfigParameter", b =>
                {
                    // nvarchar(450) with no HasMaxLength is the type EF gives a string key on SQL
                    // Server. It keeps the key within the 900-byte index key limit, since each
                    // nvarchar character takes two bytes.
                    b.Property<string>("ConfigKey")
                        .HasColumnType("nvarchar(450)");

                    b.Property<string>("Arabic_Name")
                        .HasMaxLength(150)
                        .HasColumnType("nvarchar(150)");

                    b.Property<int>("ConfigCategoryCode")
                        .HasColumnType("int");

                    // Stored as tinyint, so values run from 0 to 255.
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

                    b.ToTable("ConfigParameter", null, t => t.ExcludeFromMigrations());
                });

            // Departments use a string key of up to 20 characters, supplied by the caller, and can
            // point at a Division through DivisionCode.
            modelBuilder.Entity("SharedKernel.Global.Entities.Department", b =>
                {
                    b.Property<string>("DepartmentCode")
                        .HasMaxLength(20)
                        .HasColumnType("nvarchar(20)");

                    b.Property<string>("Arabic_Name")
                        .HasMaxLength(150)
                        .HasColumnType("nvarchar(150)");

                    // A nullable bool with a database default of 0: when Closed is null on insert,
                    // EF omits it and the row stores false. An explicit NULL therefore cannot be
                    // inserted through EF.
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

                    b.ToTable("Departments", null, t => t.ExcludeFromMigrations());
                });

            // Divisions hold a string key and a set of nullable int role columns. None of those
            // role columns has a relationship declared in this model.
            modelBuilder.Entity("SharedKernel.Global.Entities.Division", b =>
                {
                    b.Property<string>("DivisionCode")
                        .HasMaxLength(20)
                        .HasColumnType("nvarchar(20)");

                    // Division names are capped at 60 characters, while Department names allow
                    // 150.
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

                    b.ToTable("Divisions", null, t => t.ExcludeFromMigrations());
                });

            // First pass for the shared Employees table, excluded from migrations. Many nullable
            // columns carry SQL defaults, which EF applies only when the property is left at null.
            modelBuilder.Entity("SharedKernel.Global.Entities.Employee", b =>
                {
                    // No ValueGeneratedOnAdd, so EF sends whatever key the caller sets, including
                    // 0. If two new employees are added to one context with the key left at 0, the
                    // second Add throws because both share the same tracked key.
                    b.Property<int>("EmployeeCode")
                        .HasColumnType("int");

                    // A string column with a SQL default of 0 and ValueGeneratedOnAdd. Leaving
                    // AccountCode null on insert lets SQL Server apply the default, which it
                    // converts to the string '0'.
                    b.Property<string>("AccountCode")
                        .ValueGeneratedOnAdd()
                        .HasMaxLength(15)
                        .HasColumnType("nvarchar(15)")
                        .HasDefaultValueSql("((0))");

                    b.Property<string>("AccountHours")
                        .HasMaxLength(15)
                        .HasColumnType("nvarchar(15)");

                    // When Active is null at insert, EF omits the column and SQL Server stores 1.
                    // A caller who wants NULL in this column cannot get it through an EF insert,
                    // only through a later update.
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

                    // BankCode, BasicSalary, BirthCityCode and the similar defaulted columns below
                    // all follow the same rule: a null CLR value is left out of the INSERT, and
                    // the database default is stored in its place.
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

                    // Plain nullable datetime columns with no default. NULL is stored as NULL.
                    // Non-null values must fall within the datetime range, which starts in 1753.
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

                    // DepartmentCode and DivisionCode match the nvarchar(20) keys of those tables,
                    // but no relationship from Employee to either one is declared in this model.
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

                    // A non-nullable bool with a default of false. When it is false, EF omits it
                    // and the database default, also false, is stored. True is always sent.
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

                    // Org4Code through Org9Code are nvarchar(max) with no length limit or
                    // relationship.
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

                    // nvarchar(3), shorter than the nvarchar(30) Position key. No relationship
                    // from Employee to Position is declared here.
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

                    // The only string column on Employee that has a relationship in this model. It
                    // matches the nvarchar(20) Section key and is indexed below.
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

                    // Besides the key, two indexes follow, one on each foreign key used in the
                    // second pass: LocationCode for Location and SectionCode for Section.
                    b.HasKey("EmployeeCode");

                    b.HasIndex("LocationCode");

                    b.HasIndex("SectionCode");

                    // Excluded from migrations with an unqualified schema, like the other shared
                    // tables that pass null.
                    b.ToTable("Employees", null, t => t.ExcludeFromMigrations());
                });

            // Extended employee data sharing the Employees primary key: EmployeeExtendCode is both
            // this table's key and its foreign key to Employee, which makes the relationship
            // one-to-one.
            modelBuilder.Entity("SharedKernel.Global.Entities.EmployeesExtend", b =>
                {
                    // No value generation, because the value has to equal an existing
                    // EmployeeCode. The caller copies it from the employee, or EF fills it in when
                    // the Employee navigation is set.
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

                    // This and the other defaulted bool? columns in EmployeesExtend store false
                    // when left null on insert, because EF omits them and the 0 default applies.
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

                    // A float with a default of 0, so a null value on insert is stored as 0.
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

                    // smallint with a default of 0, so a null value on insert is stored as 0.
                    // Values must fit in -32768 to 32767.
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

                    // Serves as both the primary key and the foreign key to Employees.
                    b.HasKey("EmployeeExtendCode");

                    b.ToTable("EmployeesExtend", null, t => t.ExcludeFromMigrations());
                });

            // HR status lookup with an identity key, excluded from migrations.
            // Employee.HRStatusCode holds matching codes, but no relationship between the two is
            // declared here.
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

                    b.ToTable("HRStatus", null, t => t.ExcludeFromMigrations());
                });

            // Shared languages table in dbo, excluded from migrations, with an identity key.
            // Course plans require a language, and the table also owns an Audit block added in the
            // second pass.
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

                    b.ToTable("Languages", "dbo", t => t.ExcludeFromMigrations());
                });

            // Levels use a tinyint key with no value generation, so codes from 0 to 255 must be
            // supplied by the caller. CoursePlanLevel references this key.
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

                    b.ToTable("Levels", null, t => t.ExcludeFromMigrations());
                });

            // Locations use a tinyint key supplied by the caller. Employee.LocationCode is
            // nullable and points here through FK_Employees_Location.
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

                    // The explicit HasColumnName ties the column to the name Arabic_Name, so
                    // renaming the property does not rename the column. GMArabicName and
                    // GMEnglishName below are pinned in the same way.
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

                    // The database default of 0 applies whenever Closed is null at insert.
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

                    b.ToTable("Location", null, t => t.ExcludeFromMigrations());
                });

            // Positions are keyed by a string code of up to 30 characters. CoursePlanPosition and
            // PositionCourse both reference this key.
            modelBuilder.Entity("SharedKernel.Global.Entities.Position", b =>
                {
                    b.Property<string>("PositionCode")
                        .HasMaxLength(30)
                        .HasColumnType("nvarchar(30)");

                    // Actual, Budget and GradeCode are smallint columns with a default of 0,
                    // filled by the database when left null on insert.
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

                    // UpperPosition is free text of up to 20 characters. No self-reference to
                    // Position is declared here.
                    b.Property<string>("UpperPosition")
                        .HasMaxLength(20)
                        .HasColumnType("nvarchar(20)");

                    b.Property<string>("WDName")
                        .HasMaxLength(200)
                        .HasColumnType("nvarchar(200)");

                    b.HasKey("PositionCode");

                    b.ToTable("Positions", null, t => t.ExcludeFromMigrations());
                });

            // Sections are keyed by a string code of up to 20 characters. They point at a
            // Department, while Employees and CoursePlanSections point at them.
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

                    // Indexes DepartmentCode for the relationship to Department declared in the
                    // second pass.
                    b.HasIndex("DepartmentCode");

                    b.ToTable("Sections", null, t => t.ExcludeFromMigrations());
                });

            // Security users with an identity key, excluded from migrations. Trainers can point at
            // them.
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

                    b.Property<int?>("DefaultMenuCode")
                        .HasColumnType("int");

                    b.Property<string>("Email")
                        .HasColumnType("nvarchar(max)");

                    // A nullable int with no relationship declared in this model.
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

                    // SecurityGroupCode and SecurityLevel are non-nullable ints with no
                    // relationships here, so EF sends 0 when they are unset.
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

                    b.ToTable("SecurityUser", null, t => t.ExcludeFromMigrations());
                });

            // Menu entries with an identity key, excluded from migrations.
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

                    // A plain nullable int. No relationship is declared for it, so EF does not
                    // treat it as a navigation or check it against SystemMenuCode.
                    b.Property<int?>("ParentID")
                        .HasColumnType("int");

                    b.Property<int?>("Sequence")
                        .HasColumnType("int");

                    b.Property<bool>("ShowInPrivilegePage")
                        .HasColumnType("bit");

                    b.HasKey("SystemMenuCode");

                    b.ToTable("SystemMenu", null, t => t.ExcludeFromMigrations());
                });

            // Second pass starts: owned Audit data and relationships, entity by entity. Here
            // AcademicYear gets its Audit block, which is split into the AcademicYears table.
            modelBuilder.Entity("DAL.Training.Entities.AcademicYear", b =>
                {
                    // Audit is an owned CreateModify value stored in its owner's own table, not in
                    // a table of its own. It is saved and loaded together with the owning row.
                    b.OwnsOne("SharedKernel.Global.Entities.CreateModify", "Audit", b1 =>
                        {
                            // The owned type reuses the owner's primary key as its own key and
                            // foreign key. That is how EF joins the Audit columns to the right row
                            // of the shared table.
                            b1.Property<int>("AcademicYearCode")
                                .HasColumnType("int");

                            // Only AcademicYear names its audit columns plainly: CreatedBy,
                            // CreationDate, ModificationDate and ModifiedBy.
                            b1.Property<int>("CreatedBy")
                                .HasColumnType("int")
                                .HasColumnName("CreatedBy");

                            // SQL datetime accepts dates from 1753 onward, so a CreationDate left
                            // at the DateTime default of year 1 fails on insert. Callers must set
                            // it before saving.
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

                            // Maps the owned type to the same Training.AcademicYears table as its
                            // owner, which is table splitting. The two must name the same table
                            // and schema.
                            b1.ToTable("AcademicYears", "Training");

                            // Makes the shared key the foreign key back to the owner, so an Audit
                            // block cannot exist without its AcademicYear row.
                            b1.WithOwner()
                                .HasForeignKey("AcademicYearCode");
                        });

                    // Marked required only on AcademicYear, so saving an AcademicYear without an
                    // Audit instance is rejected. Other owners below leave Audit optional.
                    b.Navigation("Audit")
                        .IsRequired();
                });

            modelBuilder.Entity("DAL.Training.Entities.Course", b =>
                {
                    // Optional reference to AcademicYear with Restrict. Deleting an academic year
                    // that still has courses fails, whether EF raises the error for tracked
                    // courses or the database rejects the delete through its foreign key.
                    b.HasOne("DAL.Training.Entities.AcademicYear", "AcademicYear")
                        .WithMany("Courses")
                        .HasForeignKey("AcademicYearCode")
                        .OnDelete(DeleteBehavior.Restrict);

                    // Required reference to CourseCategory with Restrict, so a category cannot be
                    // deleted while any course uses it. Each course must point at an existing
                    // category.
                    b.HasOne("DAL.Training.Entities.CourseCategory", "CourseCategory")
                        .WithMany("Courses")
                        .HasForeignKey("CourseCategoryCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    // Course's Audit block gives no column names. EF Core's default name for a
                    // table-split owned property is the navigation name, an underscore and the
                    // property name, so these columns are Audit_CreatedBy, Audit_CreationDate,
                    // Audit_ModificationDate and Audit_ModifiedBy. Every later owner that gives no
                    // names follows the same pattern.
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

                    // Registers the navigation properties on Course that these relationships use.
                    // With lazy-loading proxies on, reading AcademicYear or CourseCategory on a
                    // tracked course loads it on first access.
                    b.Navigation("AcademicYear");

                    b.Navigation("Audit");

                    b.Navigation("CourseCategory");
                });

            // CourseCategory has no outgoing references. It only owns an Audit block mapped into
            // CourseCategories.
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
                    // A required link to Course with Restrict. Course.CourseMedias is the inverse
                    // collection, registered in the third pass.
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
                    // Each outline node belongs to one course. Restrict blocks deleting the course
                    // while any of its nodes remain.
                    b.HasOne("DAL.Training.Entities.Course", "Course")
                        .WithMany("CourseOutLines")
                        .HasForeignKey("CourseCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    // The self-reference that forms the outline tree. With Restrict, a parent node
                    // cannot be deleted while it has children, so removing a branch means deleting
                    // from the deepest nodes upward, or re-parenting them first. Example: deleting
                    // A, whose child is B, fails until B is deleted or moved.
                    b.HasOne("DAL.Training.Entities.CourseOutLine", "ParentCourseOutLine")
                        .WithMany("CourseOutLines")
                        .HasForeignKey("ParentCode")
                        .OnDelete(DeleteBehavior.Restrict);

                    b.OwnsOne("SharedKernel.Global.Entities.CreateModify", "Audit", b1 =>
                        {
                            // The owned Audit block keys on the Guid outline key, since it shares
                            // the CourseOutLines row.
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
                    // Every plan belongs to one course, and Restrict keeps a course from being
                    // deleted while it has plans.
                    b.HasOne("DAL.Training.Entities.Course", "Course")
                        .WithMany("CoursePlans")
                        .HasForeignKey("CourseCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    // An optional external trainer, with Trainer.CoursePlans as the inverse.
                    // Restrict keeps a trainer from being deleted while plans reference it.
                    b.HasOne("DAL.Training.Entities.Trainer", "ExternalTrainer")
                        .WithMany("CoursePlans")
                        .HasForeignKey("ExternalTrainerCode")
                        .OnDelete(DeleteBehavior.Restrict);

                    // An optional internal trainer taken from the shared Employees table.
                    // WithMany() with no argument means Employee has no collection for this
                    // relationship.
                    b.HasOne("SharedKernel.Global.Entities.Employee", "InternalTrainer")
                        .WithMany()
                        .HasForeignKey("InternalTrainerCode")
                        .OnDelete(DeleteBehavior.Restrict);

                    // Required language, with no inverse collection on Language, and Restrict on
                    // delete.
                    b.HasOne("SharedKernel.Global.Entities.Language", "Language")
                        .WithMany()
                        .HasForeignKey("LanguageCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    // Plan audit columns follow the Audit_ prefix pattern in CoursePlans, because
                    // no explicit names are given.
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
                    // The plan link uses Restrict, so a plan cannot be deleted while employees are
                    // linked to it.
                    b.HasOne("DAL.Training.Entities.CoursePlan", "CoursePlan")
                        .WithMany("CoursePlanEmployees")
                        .HasForeignKey("CoursePlanCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    // A required link to a shared employee with no inverse collection. The foreign
                    // key points at an excluded table, so it relies on Employees already existing
                    // with matching codes.
                    b.HasOne("SharedKernel.Global.Entities.Employee", "Employee")
                        .WithMany()
                        .HasForeignKey("EmployeeCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    // CoursePlanEmployee has no Audit block, unlike most Training entities, so its
                    // table has no audit columns.
                    b.Navigation("CoursePlan");

                    b.Navigation("Employee");
                });

            modelBuilder.Entity("DAL.Training.Entities.CoursePlanEmployeeDegree", b =>
                {
                    // Degrees follow the same pattern as CoursePlanEmployee: required links to
                    // plan and employee with Restrict, plus an Audit block.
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
                    // A required link to the plan with Restrict. CoursePlanLevel carries no Audit
                    // block.
                    b.HasOne("DAL.Training.Entities.CoursePlan", "CoursePlan")
                        .WithMany("CoursePlanLevels")
                        .HasForeignKey("CoursePlanCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    // A required link to Level through the tinyint LevelCode, with Restrict and no
                    // inverse on Level.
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
                    // Optional: NULL in CourseMediaCode means the plan media item is not tied to
                    // course media. When set, Restrict stops that course media from being deleted.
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

                    // The same self-referencing tree rule as course outlines: a plan outline node
                    // cannot be deleted while it has children.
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

                    // A required link to Position through the nvarchar(30) PositionCode, with
                    // Restrict and no inverse on Position.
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
                    // Registrations require both plan and employee, with Restrict on each, and
                    // carry an Audit block.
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

                    // A required link to Section through the nvarchar(20) SectionCode, with no
                    // Audit block on CoursePlanSection.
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
                    // Sessions require a plan. Restrict means a plan cannot be deleted while it
                    // has sessions.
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
                    // Attendance rows require a session. Restrict stops a session from being
                    // deleted while attendance remains, so attendance is removed before its
                    // session, and sessions before their plan.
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
                    // Pins the foreign key name to FK_NotificationUser_Notification, so the model
                    // matches the constraint already present in the database, since neither table
                    // is created by migrations.
                    b.HasOne("DAL.Training.Entities.Notification", "Notification")
                        .WithMany("NotificationUsers")
                        .HasForeignKey("NotificationCode")
                        .HasConstraintName("FK_NotificationUser_Notification")
                        .IsRequired();

                    b.Navigation("Notification");
                });

            modelBuilder.Entity("DAL.Training.Entities.PositionCourse", b =>
                {
                    // Required link to Course with no constraint name or delete rule stated here.
                    b.HasOne("DAL.Training.Entities.Course", "Course")
                        .WithMany("PositionCourses")
                        .HasForeignKey("CourseCode")
                        .IsRequired();

                    // Uses the nullable nvarchar(30) PositionNavigationPositionCode column as the
                    // foreign key to Position, with no inverse collection.
                    b.HasOne("SharedKernel.Global.Entities.Position", "PositionNavigation")
                        .WithMany()
                        .HasForeignKey("PositionNavigationPositionCode");

                    b.Navigation("Course");

                    b.Navigation("PositionNavigation");
                });

            modelBuilder.Entity("DAL.Training.Entities.Trainer", b =>
                {
                    // Optional login for a trainer, with Restrict on delete and no inverse on
                    // SecurityUser.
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
                    // Links Department to Division with a pinned constraint name matching the
                    // existing database. DivisionCode is nullable, so a department may have no
                    // division.
                    b.HasOne("SharedKernel.Global.Entities.Division", "Division")
                        .WithMany("Departments")
                        .HasForeignKey("DivisionCode")
                        .HasConstraintName("FK_Departments_Divisions");

                    b.Navigation("Division");
                });

            modelBuilder.Entity("SharedKernel.Global.Entities.Employee", b =>
                {
                    // Both links from Employee are optional and name their existing constraints.
                    // LocationCode is a nullable tinyint matching the Location key, and
                    // SectionCode is a nullable nvarchar(20) matching the Section key.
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
                    // One-to-one from EmployeesExtend to Employee over the shared key, with
                    // Cascade: when a tracked Employee is deleted, EF also marks its tracked
                    // EmployeesExtend as deleted. The navigation named EmployeeExtend on this side
                    // leads to the Employee.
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
                    // Language also owns an Audit block, split into dbo.Languages. That table is
                    // excluded from migrations, so its audit columns must already exist.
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
                    // Section to Department is optional, through the nullable DepartmentCode, with
                    // a pinned constraint name.
                    b.HasOne("SharedKernel.Global.Entities.Department", "Department")
                        .WithMany("Sections")
                        .HasForeignKey("DepartmentCode")
                        .HasConstraintName("FK_Sections_Departments");

                    b.Navigation("Department");
                });

            // Third pass: registers the inverse collections on principal entities. They are
            // configured last so that each one can be paired with the relationship declared in the
            // second pass. With lazy loading on, reading AcademicYear.Courses loads the courses
            // for that year.
            modelBuilder.Entity("DAL.Training.Entities.AcademicYear", b =>
                {
                    b.Navigation("Courses");
                });

            // Course's four inverse collections, matching the WithMany names used by CourseMedia,
            // CourseOutLine, CoursePlan and PositionCourse.
            modelBuilder.Entity("DAL.Training.Entities.Course", b =>
                {
                    b.Navigation("CourseMedias");

                    b.Navigation("CourseOutLines");

                    b.Navigation("CoursePlans");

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
                    // The children collection of the outline tree. It holds the nodes whose
                    // ParentCode equals this node's key, and is empty for leaf nodes.
                    b.Navigation("CourseOutLines");
                });

            // The nine inverse collections of CoursePlan, one for each child table that points at
            // it with WithMany.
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
                    // The children collection of the plan outline tree, filled from ParentCode
                    // like its course-level counterpart.
                    b.Navigation("CoursePlanOutLines");
                });

            modelBuilder.Entity("DAL.Training.Entities.CoursePlanSession", b =>
                {
                    b.Navigation("CoursePlanSessionAttendances");
                });

            // Inverse of NotificationUser.Notification, giving the delivery rows for one
            // notification.
            modelBuilder.Entity("DAL.Training.Entities.Notification", b =>
                {
                    b.Navigation("NotificationUsers");
                });

            // Plans for which this trainer is the external trainer. Plans with an internal trainer
            // are reached through Employee, which has no such collection.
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

            // This is the reference side of the one-to-one with EmployeesExtend, not a collection.
            // It is null for employees that have no extended row.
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
