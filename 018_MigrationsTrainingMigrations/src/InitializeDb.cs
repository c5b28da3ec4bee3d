/*
 * Builds a Training schema in a SQL Server database and, on rollback, removes its tables again. Up
 * first ensures the schema exists. It then creates sixteen tables in an order where each principal
 * table exists before any table whose foreign key points at it, and finally adds one non-unique
 * index for each of the 28 foreign-key columns. Several keys point at SecurityUser, Employees,
 * Levels, Positions, Sections and dbo.Languages, which Up never creates, so those tables must
 * already exist. Down drops dependents before principals, because SQL Server will not drop a table
 * that a foreign key still references.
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
    public partial class InitializeDb : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The schema has to exist before any CreateTable below names it. EnsureSchema creates
            // it only when it is absent, so running Up against a database that already has a
            // Training schema does not fail at this step.
            migrationBuilder.EnsureSchema(
                name: "Training");

            // Root of the course hierarchy, with no foreign keys of its own, so it can be created
            // first. The identity annotation "1, 1" makes SQL Server assign CourseCategoryCode
            // starting at 1 and adding 1 per insert, so callers never supply it. Both names are
            // required and capped at 150 characters, so a 151-character name is rejected. The four
            // Audit_ columns are nullable, and their datetime type only accepts dates from the
            // year 1753, so DateTime.MinValue cannot be stored in them.
            migrationBuilder.CreateTable(
                name: "CourseCategories",
                schema: "Training",
                columns: table => new
                {
                    CourseCategoryCode = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    Arabic_Name = table.Column<string>(type: "nvarchar(150)", maxLength: 150, nullable: false),
                    Name = table.Column<string>(type: "nvarchar(150)", maxLength: 150, nullable: false),
                    Audit_CreatedBy = table.Column<int>(type: "int", nullable: true),
                    Audit_CreationDate = table.Column<DateTime>(type: "datetime", nullable: true),
                    Audit_ModificationDate = table.Column<DateTime>(type: "datetime", nullable: true),
                    Audit_ModifiedBy = table.Column<int>(type: "int", nullable: true)
                },
                constraints: table =>
                {
                    // A single-column key on the identity value, so each category row is addressed
                    // by its generated code.
                    table.PrimaryKey("PK_CourseCategories", x => x.CourseCategoryCode);
                });

            // Holds trainers with generated codes and two required names of up to 150 characters.
            // SecurityUserCode is nullable, so a trainer row can exist without any link to a
            // SecurityUser row.
            migrationBuilder.CreateTable(
                name: "Trainers",
                schema: "Training",
                columns: table => new
                {
                    TrainerCode = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    SecurityUserCode = table.Column<int>(type: "int", nullable: true),
                    Arabic_Name = table.Column<string>(type: "nvarchar(150)", maxLength: 150, nullable: false),
                    Name = table.Column<string>(type: "nvarchar(150)", maxLength: 150, nullable: false),
                    Audit_CreatedBy = table.Column<int>(type: "int", nullable: true),
                    Audit_CreationDate = table.Column<DateTime>(type: "datetime", nullable: true),
                    Audit_ModificationDate = table.Column<DateTime>(type: "datetime", nullable: true),
                    Audit_ModifiedBy = table.Column<int>(type: "int", nullable: true)
                },
                constraints: table =>
                {
                    // TrainerCode is the value that CoursePlans.ExternalTrainerCode later points
                    // at.
                    table.PrimaryKey("PK_Trainers", x => x.TrainerCode);
                    // No principalSchema is given, so SecurityUser is looked up in the database's
                    // default schema and must exist there before Up runs. With Restrict, deleting
                    // a SecurityUser row that a trainer still references fails instead of clearing
                    // or deleting the trainer. A null SecurityUserCode is not checked against
                    // SecurityUser at all.
                    table.ForeignKey(
                        name: "FK_Trainers_SecurityUser_SecurityUserCode",
                        column: x => x.SecurityUserCode,
                        principalTable: "SecurityUser",
                        principalColumn: "SecurityUserCode",
                        onDelete: ReferentialAction.Restrict);
                });

            // Created after CourseCategories because its required CourseCategoryCode must point at
            // an existing category. Only the two names and CourseLevel are required. The four
            // descriptive texts are nullable and capped at 500 characters, and CoverPhotoFileName
            // holds at most 50 characters, so a longer file name is rejected on insert or update.
            migrationBuilder.CreateTable(
                name: "Courses",
                schema: "Training",
                columns: table => new
                {
                    CourseCode = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    CourseCategoryCode = table.Column<int>(type: "int", nullable: false),
                    Arabic_Name = table.Column<string>(type: "nvarchar(150)", maxLength: 150, nullable: false),
                    CourseContents = table.Column<string>(type: "nvarchar(500)", maxLength: 500, nullable: true),
                    CourseDescription = table.Column<string>(type: "nvarchar(500)", maxLength: 500, nullable: true),
                    CourseInfo = table.Column<string>(type: "nvarchar(500)", maxLength: 500, nullable: true),
                    CourseLevel = table.Column<int>(type: "int", nullable: false),
                    CourseRequirments = table.Column<string>(type: "nvarchar(500)", maxLength: 500, nullable: true),
                    CoverPhotoFileName = table.Column<string>(type: "nvarchar(50)", maxLength: 50, nullable: true),
                    Name = table.Column<string>(type: "nvarchar(150)", maxLength: 150, nullable: false),
                    Audit_CreatedBy = table.Column<int>(type: "int", nullable: true),
                    Audit_CreationDate = table.Column<DateTime>(type: "datetime", nullable: true),
                    Audit_ModificationDate = table.Column<DateTime>(type: "datetime", nullable: true),
                    Audit_ModifiedBy = table.Column<int>(type: "int", nullable: true)
                },
                constraints: table =>
                {
                    // CourseCode is the identity value that outlines, media and plans all
                    // reference, so several later tables depend on this key.
                    table.PrimaryKey("PK_Courses", x => x.CourseCode);
                    // CourseCategoryCode is not nullable, so every course must belong to an
                    // existing category. With Restrict, a category cannot be deleted while any
                    // course still refers to it. For example, deleting category 3 while course 12
                    // has CourseCategoryCode 3 fails until course 12 is moved or deleted.
                    table.ForeignKey(
                        name: "FK_Courses_CourseCategories_CourseCategoryCode",
                        column: x => x.CourseCategoryCode,
                        principalSchema: "Training",
                        principalTable: "CourseCategories",
                        principalColumn: "CourseCategoryCode",
                        onDelete: ReferentialAction.Restrict);
                });

            // Media entries attached to a course. Only Title is required. Description, FileName
            // and Link are optional, with FileName capped at 50 characters and Link and
            // Description at 500.
            migrationBuilder.CreateTable(
                name: "CourseMedias",
                schema: "Training",
                columns: table => new
                {
                    CourseMediaCode = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    CourseCode = table.Column<int>(type: "int", nullable: false),
                    Description = table.Column<string>(type: "nvarchar(500)", maxLength: 500, nullable: true),
                    FileName = table.Column<string>(type: "nvarchar(50)", maxLength: 50, nullable: true),
                    Link = table.Column<string>(type: "nvarchar(500)", maxLength: 500, nullable: true),
                    Title = table.Column<string>(type: "nvarchar(150)", maxLength: 150, nullable: false),
                    Audit_CreatedBy = table.Column<int>(type: "int", nullable: true),
                    Audit_CreationDate = table.Column<DateTime>(type: "datetime", nullable: true),
                    Audit_ModificationDate = table.Column<DateTime>(type: "datetime", nullable: true),
                    Audit_ModifiedBy = table.Column<int>(type: "int", nullable: true)
                },
                constraints: table =>
                {
                    // The generated CourseMediaCode is what CoursePlanMedias can optionally point
                    // back to, linking plan media to course media.
                    table.PrimaryKey("PK_CourseMedias", x => x.CourseMediaCode);
                    // CourseCode is required, so each media row belongs to exactly one existing
                    // course. That course cannot be deleted while media rows remain.
                    table.ForeignKey(
                        name: "FK_CourseMedias_Courses_CourseCode",
                        column: x => x.CourseCode,
                        principalSchema: "Training",
                        principalTable: "Courses",
                        principalColumn: "CourseCode",
                        onDelete: ReferentialAction.Restrict);
                });

            // A tree of outline entries per course. The key is a uniqueidentifier with no identity
            // annotation and no default, so every insert must supply its own Guid. ParentCode is
            // nullable: a row with null ParentCode is a top-level entry, and a row holding another
            // row's Guid is its child.
            migrationBuilder.CreateTable(
                name: "CourseOutLines",
                schema: "Training",
                columns: table => new
                {
                    CourseOutLineCode = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    CourseCode = table.Column<int>(type: "int", nullable: false),
                    ParentCode = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    Arabic_Name = table.Column<string>(type: "nvarchar(150)", maxLength: 150, nullable: false),
                    Name = table.Column<string>(type: "nvarchar(150)", maxLength: 150, nullable: false),
                    Audit_CreatedBy = table.Column<int>(type: "int", nullable: true),
                    Audit_CreationDate = table.Column<DateTime>(type: "datetime", nullable: true),
                    Audit_ModificationDate = table.Column<DateTime>(type: "datetime", nullable: true),
                    Audit_ModifiedBy = table.Column<int>(type: "int", nullable: true)
                },
                constraints: table =>
                {
                    // The Guid key also serves as the target of the self-referencing ParentCode
                    // key below.
                    table.PrimaryKey("PK_CourseOutLines", x => x.CourseOutLineCode);
                    // This key points the table at itself. With Restrict, a parent entry cannot be
                    // deleted while children refer to it. For example, a chapter with two
                    // sub-entries can only be deleted after both are deleted or re-parented. The
                    // schema does not stop a cycle such as A's parent being B while B's parent is
                    // A.
                    table.ForeignKey(
                        name: "FK_CourseOutLines_CourseOutLines_ParentCode",
                        column: x => x.ParentCode,
                        principalSchema: "Training",
                        principalTable: "CourseOutLines",
                        principalColumn: "CourseOutLineCode",
                        onDelete: ReferentialAction.Restrict);
                    // Ties every outline entry, including nested ones, to a course directly. The
                    // schema does not require a child's CourseCode to match its parent's.
                    table.ForeignKey(
                        name: "FK_CourseOutLines_Courses_CourseCode",
                        column: x => x.CourseCode,
                        principalSchema: "Training",
                        principalTable: "Courses",
                        principalColumn: "CourseCode",
                        onDelete: ReferentialAction.Restrict);
                });

            // A scheduled run of a course, created after Courses and Trainers because it
            // references both. IsDependOnEmployee is the only column here with a database default
            // (false). The other bit columns and the required texts have no default, so a raw
            // INSERT that omits them fails. FromDate and ToDate use the date type, so any time of
            // day is dropped. Fees and the degree columns are float and may be null.
            migrationBuilder.CreateTable(
                name: "CoursePlans",
                schema: "Training",
                columns: table => new
                {
                    CoursePlanCode = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    CourseCode = table.Column<int>(type: "int", nullable: false),
                    ExternalTrainerCode = table.Column<int>(type: "int", nullable: true),
                    InternalTrainerCode = table.Column<int>(type: "int", nullable: true),
                    LanguageCode = table.Column<int>(type: "int", nullable: false),
                    Capacity = table.Column<int>(type: "int", nullable: false),
                    CapacityWaitingList = table.Column<int>(type: "int", nullable: false),
                    CoursePlanContents = table.Column<string>(type: "nvarchar(500)", maxLength: 500, nullable: false),
                    CoursePlanNumber = table.Column<int>(type: "int", nullable: false),
                    CoursePlanRequirments = table.Column<string>(type: "nvarchar(500)", maxLength: 500, nullable: false),
                    DaysCount = table.Column<int>(type: "int", nullable: false),
                    Fees = table.Column<double>(type: "float", nullable: true),
                    FromDate = table.Column<DateTime>(type: "date", nullable: false),
                    IsDependOnEmployee = table.Column<bool>(type: "bit", nullable: false, defaultValue: false),
                    IsEvaluatedAfterFinish = table.Column<bool>(type: "bit", nullable: false),
                    IsForAllCompany = table.Column<bool>(type: "bit", nullable: false),
                    IsHasDegrees = table.Column<bool>(type: "bit", nullable: false),
                    Location = table.Column<string>(type: "nvarchar(200)", maxLength: 200, nullable: false),
                    LocationAddress = table.Column<string>(type: "nvarchar(200)", maxLength: 200, nullable: false),
                    LocationMapLink = table.Column<string>(type: "nvarchar(500)", maxLength: 500, nullable: false),
                    MaxDegree = table.Column<double>(type: "float", nullable: true),
                    MinimumAttendanceDaysCount = table.Column<int>(type: "int", nullable: false),
                    PublishBeforeStartDaysCount = table.Column<int>(type: "int", nullable: true),
                    RegisterBeforeStartDaysCount = table.Column<int>(type: "int", nullable: true),
                    Status = table.Column<int>(type: "int", nullable: false),
                    SuccessDegree = table.Column<double>(type: "float", nullable: true),
                    ToDate = table.Column<DateTime>(type: "date", nullable: false),
                    Audit_CreatedBy = table.Column<int>(type: "int", nullable: true),
                    Audit_CreationDate = table.Column<DateTime>(type: "datetime", nullable: true),
                    Audit_ModificationDate = table.Column<DateTime>(type: "datetime", nullable: true),
                    Audit_ModifiedBy = table.Column<int>(type: "int", nullable: true)
                },
                constraints: table =>
                {
                    // CoursePlanCode is the identity value that the nine CoursePlan* tables
                    // created below all point at.
                    table.PrimaryKey("PK_CoursePlans", x => x.CoursePlanCode);
                    // Each plan needs an existing course, and a course with plans cannot be
                    // deleted while those plans remain.
                    table.ForeignKey(
                        name: "FK_CoursePlans_Courses_CourseCode",
                        column: x => x.CourseCode,
                        principalSchema: "Training",
                        principalTable: "Courses",
                        principalColumn: "CourseCode",
                        onDelete: ReferentialAction.Restrict);
                    // InternalTrainerCode refers to Employees.EmployeeCode in the default schema,
                    // while ExternalTrainerCode below refers to Trainers. Both are nullable, so
                    // the schema allows a plan with either, both or neither trainer set.
                    table.ForeignKey(
                        name: "FK_CoursePlans_Employees_InternalTrainerCode",
                        column: x => x.InternalTrainerCode,
                        principalTable: "Employees",
                        principalColumn: "EmployeeCode",
                        onDelete: ReferentialAction.Restrict);
                    // The only key here that names the dbo schema explicitly. LanguageCode is
                    // required, so dbo.Languages must exist and hold the referenced row before a
                    // plan can be inserted.
                    table.ForeignKey(
                        name: "FK_CoursePlans_Languages_LanguageCode",
                        column: x => x.LanguageCode,
                        principalSchema: "dbo",
                        principalTable: "Languages",
                        principalColumn: "LanguageCode",
                        onDelete: ReferentialAction.Restrict);
                    // Links to the Trainers table created earlier in this method. This ordering is
                    // why Trainers is created before CoursePlans.
                    table.ForeignKey(
                        name: "FK_CoursePlans_Trainers_ExternalTrainerCode",
                        column: x => x.ExternalTrainerCode,
                        principalSchema: "Training",
                        principalTable: "Trainers",
                        principalColumn: "TrainerCode",
                        onDelete: ReferentialAction.Restrict);
                });

            // One degree (a non-null float) per row for an employee in a plan. Both keys are
            // required.
            migrationBuilder.CreateTable(
                name: "CoursePlanEmployeeDegrees",
                schema: "Training",
                columns: table => new
                {
                    CoursePlanEmployeeDegreeCode = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    CoursePlanCode = table.Column<int>(type: "int", nullable: false),
                    EmployeeCode = table.Column<int>(type: "int", nullable: false),
                    Degree = table.Column<double>(type: "float", nullable: false),
                    Audit_CreatedBy = table.Column<int>(type: "int", nullable: true),
                    Audit_CreationDate = table.Column<DateTime>(type: "datetime", nullable: true),
                    Audit_ModificationDate = table.Column<DateTime>(type: "datetime", nullable: true),
                    Audit_ModifiedBy = table.Column<int>(type: "int", nullable: true)
                },
                constraints: table =>
                {
                    // The surrogate identity key means the same plan and employee pair can appear
                    // more than once.
                    table.PrimaryKey("PK_CoursePlanEmployeeDegrees", x => x.CoursePlanEmployeeDegreeCode);
                    // A plan with recorded degrees cannot be deleted until those rows are removed.
                    table.ForeignKey(
                        name: "FK_CoursePlanEmployeeDegrees_CoursePlans_CoursePlanCode",
                        column: x => x.CoursePlanCode,
                        principalSchema: "Training",
                        principalTable: "CoursePlans",
                        principalColumn: "CoursePlanCode",
                        onDelete: ReferentialAction.Restrict);
                    // Requires the employee to exist in Employees in the default schema, and
                    // blocks deleting that employee while degree rows reference them.
                    table.ForeignKey(
                        name: "FK_CoursePlanEmployeeDegrees_Employees_EmployeeCode",
                        column: x => x.EmployeeCode,
                        principalTable: "Employees",
                        principalColumn: "EmployeeCode",
                        onDelete: ReferentialAction.Restrict);
                });

            // Plain link rows between a plan and an employee, with no audit columns. Uniqueness
            // comes only from the identity key, so nothing in the schema prevents the same
            // employee from being linked to the same plan twice.
            migrationBuilder.CreateTable(
                name: "CoursePlanEmployees",
                schema: "Training",
                columns: table => new
                {
                    CoursePlanEmployeeCode = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    CoursePlanCode = table.Column<int>(type: "int", nullable: false),
                    EmployeeCode = table.Column<int>(type: "int", nullable: false)
                },
                constraints: table =>
                {
                    // Rows are addressed by their generated code rather than by the plan and
                    // employee pair.
                    table.PrimaryKey("PK_CoursePlanEmployees", x => x.CoursePlanEmployeeCode);
                    // Link rows must be removed before their plan can be deleted.
                    table.ForeignKey(
                        name: "FK_CoursePlanEmployees_CoursePlans_CoursePlanCode",
                        column: x => x.CoursePlanCode,
                        principalSchema: "Training",
                        principalTable: "CoursePlans",
                        principalColumn: "CoursePlanCode",
                        onDelete: ReferentialAction.Restrict);
                    // With Restrict, an employee still linked to any plan cannot be deleted.
                    table.ForeignKey(
                        name: "FK_CoursePlanEmployees_Employees_EmployeeCode",
                        column: x => x.EmployeeCode,
                        principalTable: "Employees",
                        principalColumn: "EmployeeCode",
                        onDelete: ReferentialAction.Restrict);
                });

            // Links a plan to a level with optional Arabic and English descriptions of up to 500
            // characters. LevelCode is tinyint, read as byte, so it ranges from 0 to 255 and must
            // match the type of Levels.LevelCode for the foreign key to be created.
            migrationBuilder.CreateTable(
                name: "CoursePlanLevels",
                schema: "Training",
                columns: table => new
                {
                    CoursePlanLevelCode = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    CoursePlanCode = table.Column<int>(type: "int", nullable: false),
                    LevelCode = table.Column<byte>(type: "tinyint", nullable: false),
                    DescriptionAr = table.Column<string>(type: "nvarchar(500)", maxLength: 500, nullable: true),
                    DescriptionEn = table.Column<string>(type: "nvarchar(500)", maxLength: 500, nullable: true)
                },
                constraints: table =>
                {
                    // The generated key is independent of LevelCode, so one plan can list several
                    // levels.
                    table.PrimaryKey("PK_CoursePlanLevels", x => x.CoursePlanLevelCode);
                    // A plan that still has level rows cannot be deleted.
                    table.ForeignKey(
                        name: "FK_CoursePlanLevels_CoursePlans_CoursePlanCode",
                        column: x => x.CoursePlanCode,
                        principalSchema: "Training",
                        principalTable: "CoursePlans",
                        principalColumn: "CoursePlanCode",
                        onDelete: ReferentialAction.Restrict);
                    // Levels is referenced in the default schema and must exist with LevelCode as
                    // its key before Up runs.
                    table.ForeignKey(
                        name: "FK_CoursePlanLevels_Levels_LevelCode",
                        column: x => x.LevelCode,
                        principalTable: "Levels",
                        principalColumn: "LevelCode",
                        onDelete: ReferentialAction.Restrict);
                });

            // Media attached to a plan. CourseMediaCode is nullable, so a plan media row may
            // either refer to a course media row or stand alone with its own Title, FileName and
            // Link. It is created after CourseMedias so that key can be declared.
            migrationBuilder.CreateTable(
                name: "CoursePlanMedias",
                schema: "Training",
                columns: table => new
                {
                    CoursePlanMediaCode = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    CourseMediaCode = table.Column<int>(type: "int", nullable: true),
                    CoursePlanCode = table.Column<int>(type: "int", nullable: false),
                    Description = table.Column<string>(type: "nvarchar(500)", maxLength: 500, nullable: true),
                    FileName = table.Column<string>(type: "nvarchar(50)", maxLength: 50, nullable: true),
                    Link = table.Column<string>(type: "nvarchar(500)", maxLength: 500, nullable: true),
                    Title = table.Column<string>(type: "nvarchar(150)", maxLength: 150, nullable: false),
                    Audit_CreatedBy = table.Column<int>(type: "int", nullable: true),
                    Audit_CreationDate = table.Column<DateTime>(type: "datetime", nullable: true),
                    Audit_ModificationDate = table.Column<DateTime>(type: "datetime", nullable: true),
                    Audit_ModifiedBy = table.Column<int>(type: "int", nullable: true)
                },
                constraints: table =>
                {
                    // CoursePlanMediaCode is generated by SQL Server, starting at 1.
                    table.PrimaryKey("PK_CoursePlanMedias", x => x.CoursePlanMediaCode);
                    // A null CourseMediaCode skips the check. A non-null one must match an
                    // existing course media row, and that row cannot then be deleted.
                    table.ForeignKey(
                        name: "FK_CoursePlanMedias_CourseMedias_CourseMediaCode",
                        column: x => x.CourseMediaCode,
                        principalSchema: "Training",
                        principalTable: "CourseMedias",
                        principalColumn: "CourseMediaCode",
                        onDelete: ReferentialAction.Restrict);
                    // Every plan media row needs a plan, and the plan cannot be deleted while it
                    // has media rows.
                    table.ForeignKey(
                        name: "FK_CoursePlanMedias_CoursePlans_CoursePlanCode",
                        column: x => x.CoursePlanCode,
                        principalSchema: "Training",
                        principalTable: "CoursePlans",
                        principalColumn: "CoursePlanCode",
                        onDelete: ReferentialAction.Restrict);
                });

            // Mirrors CourseOutLines at the plan level: an outline tree keyed by a caller-supplied
            // Guid, with a nullable ParentCode marking top-level entries.
            migrationBuilder.CreateTable(
                name: "CoursePlanOutLines",
                schema: "Training",
                columns: table => new
                {
                    CoursePlanOutLineCode = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    CoursePlanCode = table.Column<int>(type: "int", nullable: false),
                    ParentCode = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    Arabic_Name = table.Column<string>(type: "nvarchar(150)", maxLength: 150, nullable: false),
                    Name = table.Column<string>(type: "nvarchar(150)", maxLength: 150, nullable: false),
                    Audit_CreatedBy = table.Column<int>(type: "int", nullable: true),
                    Audit_CreationDate = table.Column<DateTime>(type: "datetime", nullable: true),
                    Audit_ModificationDate = table.Column<DateTime>(type: "datetime", nullable: true),
                    Audit_ModifiedBy = table.Column<int>(type: "int", nullable: true)
                },
                constraints: table =>
                {
                    // This Guid key is the target of the ParentCode self-reference below.
                    table.PrimaryKey("PK_CoursePlanOutLines", x => x.CoursePlanOutLineCode);
                    // A parent outline row cannot be deleted while any child row still points at
                    // it, so deleting a whole tree has to go from the leaves upward.
                    table.ForeignKey(
                        name: "FK_CoursePlanOutLines_CoursePlanOutLines_ParentCode",
                        column: x => x.ParentCode,
                        principalSchema: "Training",
                        principalTable: "CoursePlanOutLines",
                        principalColumn: "CoursePlanOutLineCode",
                        onDelete: ReferentialAction.Restrict);
                    // Each outline entry, at any depth, refers to its plan directly through
                    // CoursePlanCode.
                    table.ForeignKey(
                        name: "FK_CoursePlanOutLines_CoursePlans_CoursePlanCode",
                        column: x => x.CoursePlanCode,
                        principalSchema: "Training",
                        principalTable: "CoursePlans",
                        principalColumn: "CoursePlanCode",
                        onDelete: ReferentialAction.Restrict);
                });

            // Links a plan to positions, with no audit columns. PositionCode is a string of up to
            // 30 characters, so the foreign key requires Positions.PositionCode to have a
            // compatible type.
            migrationBuilder.CreateTable(
                name: "CoursePlanPositions",
                schema: "Training",
                columns: table => new
                {
                    CoursePlanPositionCode = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    CoursePlanCode = table.Column<int>(type: "int", nullable: false),
                    PositionCode = table.Column<string>(type: "nvarchar(30)", nullable: false)
                },
                constraints: table =>
                {
                    // The identity key allows the same position to be listed twice for one plan.
                    table.PrimaryKey("PK_CoursePlanPositions", x => x.CoursePlanPositionCode);
                    // A plan with position rows cannot be deleted until they are removed.
                    table.ForeignKey(
                        name: "FK_CoursePlanPositions_CoursePlans_CoursePlanCode",
                        column: x => x.CoursePlanCode,
                        principalSchema: "Training",
                        principalTable: "CoursePlans",
                        principalColumn: "CoursePlanCode",
                        onDelete: ReferentialAction.Restrict);
                    // Positions lives in the default schema. A position still linked to a plan
                    // cannot be deleted.
                    table.ForeignKey(
                        name: "FK_CoursePlanPositions_Positions_PositionCode",
                        column: x => x.PositionCode,
                        principalTable: "Positions",
                        principalColumn: "PositionCode",
                        onDelete: ReferentialAction.Restrict);
                });

            // An employee's registration for a plan, carrying a required RegistrationStatus stored
            // as an int. The meaning of each value is not defined here. There is no unique index
            // on plan and employee, so repeated registrations are not rejected by the database.
            migrationBuilder.CreateTable(
                name: "CoursePlanRegistrations",
                schema: "Training",
                columns: table => new
                {
                    CoursePlanRegistrationCode = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    CoursePlanCode = table.Column<int>(type: "int", nullable: false),
                    EmployeeCode = table.Column<int>(type: "int", nullable: false),
                    RegistrationStatus = table.Column<int>(type: "int", nullable: false),
                    Audit_CreatedBy = table.Column<int>(type: "int", nullable: true),
                    Audit_CreationDate = table.Column<DateTime>(type: "datetime", nullable: true),
                    Audit_ModificationDate = table.Column<DateTime>(type: "datetime", nullable: true),
                    Audit_ModifiedBy = table.Column<int>(type: "int", nullable: true)
                },
                constraints: table =>
                {
                    // Each registration gets its own generated code, starting at 1.
                    table.PrimaryKey("PK_CoursePlanRegistrations", x => x.CoursePlanRegistrationCode);
                    // Registrations block deleting their plan.
                    table.ForeignKey(
                        name: "FK_CoursePlanRegistrations_CoursePlans_CoursePlanCode",
                        column: x => x.CoursePlanCode,
                        principalSchema: "Training",
                        principalTable: "CoursePlans",
                        principalColumn: "CoursePlanCode",
                        onDelete: ReferentialAction.Restrict);
                    // Registrations also block deleting the employee they refer to.
                    table.ForeignKey(
                        name: "FK_CoursePlanRegistrations_Employees_EmployeeCode",
                        column: x => x.EmployeeCode,
                        principalTable: "Employees",
                        principalColumn: "EmployeeCode",
                        onDelete: ReferentialAction.Restrict);
                });

            // Links a plan to sections of up to 20 characters, with a required IsForAllPositions
            // flag that has no default, so inserts must supply it.
            migrationBuilder.CreateTable(
                name: "CoursePlanSections",
                schema: "Training",
                columns: table => new
                {
                    CoursePlanSectionCode = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    CoursePlanCode = table.Column<int>(type: "int", nullable: false),
                    SectionCode = table.Column<string>(type: "nvarchar(20)", nullable: false),
                    IsForAllPositions = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    // As in the other link tables, the key is a generated surrogate rather than
                    // the plan and section pair.
                    table.PrimaryKey("PK_CoursePlanSections", x => x.CoursePlanSectionCode);
                    // A plan with section rows cannot be deleted while they remain.
                    table.ForeignKey(
                        name: "FK_CoursePlanSections_CoursePlans_CoursePlanCode",
                        column: x => x.CoursePlanCode,
                        principalSchema: "Training",
                        principalTable: "CoursePlans",
                        principalColumn: "CoursePlanCode",
                        onDelete: ReferentialAction.Restrict);
                    // Sections must exist in the default schema with a SectionCode key of a
                    // compatible string type.
                    table.ForeignKey(
                        name: "FK_CoursePlanSections_Sections_SectionCode",
                        column: x => x.SectionCode,
                        principalTable: "Sections",
                        principalColumn: "SectionCode",
                        onDelete: ReferentialAction.Restrict);
                });

            // One dated session of a plan. SessionDate is a date without time, and FromTime and
            // ToTime are time values stored separately. No check constraint orders them, so ToTime
            // earlier than FromTime is accepted by the schema.
            migrationBuilder.CreateTable(
                name: "CoursePlanSessions",
                schema: "Training",
                columns: table => new
                {
                    CoursePlanSessionCode = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    CoursePlanCode = table.Column<int>(type: "int", nullable: false),
                    FromTime = table.Column<TimeSpan>(type: "time", nullable: false),
                    SessionDate = table.Column<DateTime>(type: "date", nullable: false),
                    ToTime = table.Column<TimeSpan>(type: "time", nullable: false),
                    Audit_CreatedBy = table.Column<int>(type: "int", nullable: true),
                    Audit_CreationDate = table.Column<DateTime>(type: "datetime", nullable: true),
                    Audit_ModificationDate = table.Column<DateTime>(type: "datetime", nullable: true),
                    Audit_ModifiedBy = table.Column<int>(type: "int", nullable: true)
                },
                constraints: table =>
                {
                    // The generated session code is what attendance rows point at, so this table
                    // must come before CoursePlanSessionAttendances.
                    table.PrimaryKey("PK_CoursePlanSessions", x => x.CoursePlanSessionCode);
                    // Sessions must be removed before their plan can be deleted.
                    table.ForeignKey(
                        name: "FK_CoursePlanSessions_CoursePlans_CoursePlanCode",
                        column: x => x.CoursePlanCode,
                        principalSchema: "Training",
                        principalTable: "CoursePlans",
                        principalColumn: "CoursePlanCode",
                        onDelete: ReferentialAction.Restrict);
                });

            // Per-session attendance for an employee, with a required Status stored as an int. It
            // is created last because it depends on CoursePlanSessions, which depends on
            // CoursePlans.
            migrationBuilder.CreateTable(
                name: "CoursePlanSessionAttendances",
                schema: "Training",
                columns: table => new
                {
                    CoursePlanSessionAttendanceCode = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    CoursePlanSessionCode = table.Column<int>(type: "int", nullable: false),
                    EmployeeCode = table.Column<int>(type: "int", nullable: false),
                    Status = table.Column<int>(type: "int", nullable: false),
                    Audit_CreatedBy = table.Column<int>(type: "int", nullable: true),
                    Audit_CreationDate = table.Column<DateTime>(type: "datetime", nullable: true),
                    Audit_ModificationDate = table.Column<DateTime>(type: "datetime", nullable: true),
                    Audit_ModifiedBy = table.Column<int>(type: "int", nullable: true)
                },
                constraints: table =>
                {
                    // Each attendance row has its own identity key, so the same employee can have
                    // more than one row for a session.
                    table.PrimaryKey("PK_CoursePlanSessionAttendances", x => x.CoursePlanSessionAttendanceCode);
                    // A session with attendance rows cannot be deleted until those rows are
                    // removed.
                    table.ForeignKey(
                        name: "FK_CoursePlanSessionAttendances_CoursePlanSessions_CoursePlanSessionCode",
                        column: x => x.CoursePlanSessionCode,
                        principalSchema: "Training",
                        principalTable: "CoursePlanSessions",
                        principalColumn: "CoursePlanSessionCode",
                        onDelete: ReferentialAction.Restrict);
                    // Attendance rows also keep the referenced employee from being deleted.
                    table.ForeignKey(
                        name: "FK_CoursePlanSessionAttendances_Employees_EmployeeCode",
                        column: x => x.EmployeeCode,
                        principalTable: "Employees",
                        principalColumn: "EmployeeCode",
                        onDelete: ReferentialAction.Restrict);
                });

            // SQL Server does not index foreign-key columns by itself, so each index from here on
            // covers one foreign-key column. This speeds lookups by parent and the check Restrict
            // runs when a parent row is deleted. None is unique, so they allow duplicate values.
            migrationBuilder.CreateIndex(
                name: "IX_CourseMedias_CourseCode",
                schema: "Training",
                table: "CourseMedias",
                column: "CourseCode");

            migrationBuilder.CreateIndex(
                name: "IX_CourseOutLines_CourseCode",
                schema: "Training",
                table: "CourseOutLines",
                column: "CourseCode");

            // Speeds finding the children of an outline entry. Rows with a null ParentCode, the
            // top-level entries, are indexed too.
            migrationBuilder.CreateIndex(
                name: "IX_CourseOutLines_ParentCode",
                schema: "Training",
                table: "CourseOutLines",
                column: "ParentCode");

            migrationBuilder.CreateIndex(
                name: "IX_CoursePlanEmployeeDegrees_CoursePlanCode",
                schema: "Training",
                table: "CoursePlanEmployeeDegrees",
                column: "CoursePlanCode");

            // Lets lookups of all degrees for one employee avoid a full scan.
            migrationBuilder.CreateIndex(
                name: "IX_CoursePlanEmployeeDegrees_EmployeeCode",
                schema: "Training",
                table: "CoursePlanEmployeeDegrees",
                column: "EmployeeCode");

            migrationBuilder.CreateIndex(
                name: "IX_CoursePlanEmployees_CoursePlanCode",
                schema: "Training",
                table: "CoursePlanEmployees",
                column: "CoursePlanCode");

            migrationBuilder.CreateIndex(
                name: "IX_CoursePlanEmployees_EmployeeCode",
                schema: "Training",
                table: "CoursePlanEmployees",
                column: "EmployeeCode");

            migrationBuilder.CreateIndex(
                name: "IX_CoursePlanLevels_CoursePlanCode",
                schema: "Training",
                table: "CoursePlanLevels",
                column: "CoursePlanCode");

            migrationBuilder.CreateIndex(
                name: "IX_CoursePlanLevels_LevelCode",
                schema: "Training",
                table: "CoursePlanLevels",
                column: "LevelCode");

            // CourseMediaCode is nullable, so this index also holds the plan media rows that have
            // no course media link.
            migrationBuilder.CreateIndex(
                name: "IX_CoursePlanMedias_CourseMediaCode",
                schema: "Training",
                table: "CoursePlanMedias",
                column: "CourseMediaCode");

            migrationBuilder.CreateIndex(
                name: "IX_CoursePlanMedias_CoursePlanCode",
                schema: "Training",
                table: "CoursePlanMedias",
                column: "CoursePlanCode");

            migrationBuilder.CreateIndex(
                name: "IX_CoursePlanOutLines_CoursePlanCode",
                schema: "Training",
                table: "CoursePlanOutLines",
                column: "CoursePlanCode");

            // Indexes the parent pointer of the plan outline tree, matching the course outline
            // index above.
            migrationBuilder.CreateIndex(
                name: "IX_CoursePlanOutLines_ParentCode",
                schema: "Training",
                table: "CoursePlanOutLines",
                column: "ParentCode");

            migrationBuilder.CreateIndex(
                name: "IX_CoursePlanPositions_CoursePlanCode",
                schema: "Training",
                table: "CoursePlanPositions",
                column: "CoursePlanCode");

            // An index on a string key of up to 30 characters, used when joining or checking
            // against Positions.
            migrationBuilder.CreateIndex(
                name: "IX_CoursePlanPositions_PositionCode",
                schema: "Training",
                table: "CoursePlanPositions",
                column: "PositionCode");

            migrationBuilder.CreateIndex(
                name: "IX_CoursePlanRegistrations_CoursePlanCode",
                schema: "Training",
                table: "CoursePlanRegistrations",
                column: "CoursePlanCode");

            migrationBuilder.CreateIndex(
                name: "IX_CoursePlanRegistrations_EmployeeCode",
                schema: "Training",
                table: "CoursePlanRegistrations",
                column: "EmployeeCode");

            migrationBuilder.CreateIndex(
                name: "IX_CoursePlans_CourseCode",
                schema: "Training",
                table: "CoursePlans",
                column: "CourseCode");

            migrationBuilder.CreateIndex(
                name: "IX_CoursePlans_ExternalTrainerCode",
                schema: "Training",
                table: "CoursePlans",
                column: "ExternalTrainerCode");

            // Covers the nullable InternalTrainerCode that points at Employees.
            // ExternalTrainerCode has its own index above.
            migrationBuilder.CreateIndex(
                name: "IX_CoursePlans_InternalTrainerCode",
                schema: "Training",
                table: "CoursePlans",
                column: "InternalTrainerCode");

            // Used when checking LanguageCode against dbo.Languages and when finding plans by
            // language.
            migrationBuilder.CreateIndex(
                name: "IX_CoursePlans_LanguageCode",
                schema: "Training",
                table: "CoursePlans",
                column: "LanguageCode");

            migrationBuilder.CreateIndex(
                name: "IX_CoursePlanSections_CoursePlanCode",
                schema: "Training",
                table: "CoursePlanSections",
                column: "CoursePlanCode");

            migrationBuilder.CreateIndex(
                name: "IX_CoursePlanSections_SectionCode",
                schema: "Training",
                table: "CoursePlanSections",
                column: "SectionCode");

            // Speeds reading all attendance for one session and the Restrict check when a session
            // is deleted.
            migrationBuilder.CreateIndex(
                name: "IX_CoursePlanSessionAttendances_CoursePlanSessionCode",
                schema: "Training",
                table: "CoursePlanSessionAttendances",
                column: "CoursePlanSessionCode");

            migrationBuilder.CreateIndex(
                name: "IX_CoursePlanSessionAttendances_EmployeeCode",
                schema: "Training",
                table: "CoursePlanSessionAttendances",
                column: "EmployeeCode");

            migrationBuilder.CreateIndex(
                name: "IX_CoursePlanSessions_CoursePlanCode",
                schema: "Training",
                table: "CoursePlanSessions",
                column: "CoursePlanCode");

            // Supports the Restrict check that stops a category from being deleted while courses
            // still use it.
            migrationBuilder.CreateIndex(
                name: "IX_Courses_CourseCategoryCode",
                schema: "Training",
                table: "Courses",
                column: "CourseCategoryCode");

            // The last of the 28 indexes, one for each foreign key declared above.
            // SecurityUserCode is nullable, so trainers without a user link are indexed under
            // null.
            migrationBuilder.CreateIndex(
                name: "IX_Trainers_SecurityUserCode",
                schema: "Training",
                table: "Trainers",
                column: "SecurityUserCode");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping a table also drops its indexes and foreign keys, so Down never drops them
            // one by one. CourseOutLines can go first because no other table references it except
            // itself.
            migrationBuilder.DropTable(
                name: "CourseOutLines",
                schema: "Training");

            // The leaf tables that reference CoursePlans or Employees are dropped before
            // CoursePlans, since SQL Server refuses to drop a table that is still referenced.
            migrationBuilder.DropTable(
                name: "CoursePlanEmployeeDegrees",
                schema: "Training");

            migrationBuilder.DropTable(
                name: "CoursePlanEmployees",
                schema: "Training");

            migrationBuilder.DropTable(
                name: "CoursePlanLevels",
                schema: "Training");

            // Must be dropped before CourseMedias, because its CourseMediaCode key still points
            // there.
            migrationBuilder.DropTable(
                name: "CoursePlanMedias",
                schema: "Training");

            // The self-reference goes away with the table, so no ordering among its own rows
            // matters here.
            migrationBuilder.DropTable(
                name: "CoursePlanOutLines",
                schema: "Training");

            migrationBuilder.DropTable(
                name: "CoursePlanPositions",
                schema: "Training");

            migrationBuilder.DropTable(
                name: "CoursePlanRegistrations",
                schema: "Training");

            migrationBuilder.DropTable(
                name: "CoursePlanSections",
                schema: "Training");

            // Dropped before CoursePlanSessions, which it references.
            migrationBuilder.DropTable(
                name: "CoursePlanSessionAttendances",
                schema: "Training");

            // Safe to drop only after CoursePlanMedias is gone. Its own key to Courses is why it
            // precedes Courses.
            migrationBuilder.DropTable(
                name: "CourseMedias",
                schema: "Training");

            migrationBuilder.DropTable(
                name: "CoursePlanSessions",
                schema: "Training");

            // By now every table that references CoursePlans has been dropped, and removing
            // CoursePlans releases its keys to Courses and Trainers.
            migrationBuilder.DropTable(
                name: "CoursePlans",
                schema: "Training");

            // Goes after CourseMedias, CourseOutLines and CoursePlans, which all pointed at it.
            migrationBuilder.DropTable(
                name: "Courses",
                schema: "Training");

            migrationBuilder.DropTable(
                name: "Trainers",
                schema: "Training");

            // Dropped last because Courses referenced it. Down does not drop the Training schema
            // itself, nor any of the default-schema tables that Up only referenced.
            migrationBuilder.DropTable(
                name: "CourseCategories",
                schema: "Training");
        }
    }
}
