/*
 * Creates and removes the initial schema for the training context through Entity Framework Core
 * migrations. Up creates two standalone tables, GradeableRollBook and TrainingModel, then Student,
 * which points at GradeableRollBook by foreign key and gets an index on that key. Down drops the
 * same three tables, dependent table first, so the two methods undo each other. Text columns use
 * NOCASE collation, and DateTime values are stored in TEXT columns.
 */
#nullable disable

using System;
using DAL.Training.ApplicationContext;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#pragma warning disable CA1814 // Prefer jagged arrays over multidimensional

#nullable disable

#nullable disable

#nullable disable
namespace Migrations.Training.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(TrainingContext))]
    [Migration("20231106130030_InitializeDb")]
    public partial class InitializeDb : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Created before Student because Student's foreign key references GradeableId; in the
            // other order the constraint would have no principal table.
            migrationBuilder.CreateTable(
                name: "GradeableRollBook",
                columns: table => new
                {
                    GradeableId = table.Column<int>(type: "INTEGER", nullable: false),
                    GradeableName = table.Column<string>(type: "TEXT", nullable: true)
                        .Annotation("Relational:CollationName", "NOCASE"),
                    GradeableDescription = table.Column<string>(type: "TEXT", nullable: true)
                        .Annotation("Relational:CollationName", "NOCASE"),
                    GradingUploadTime = table.Column<DateTime>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    // GradeableId is the value that Student.GradeableGradeableId must match.
                    table.PrimaryKey("PK_GradeableRollBook", x => x.GradeableId);
                });

            // Has no relationship to the other tables, so its place in Up is free. CoverageMap is
            // a non-null BLOB, so every row needs a byte array, even an empty one.
            migrationBuilder.CreateTable(
                name: "TrainingModel",
                columns: table => new
                {
                    ModelId = table.Column<int>(type: "INTEGER", nullable: false),
                    ModelDesignation = table.Column<string>(type: "TEXT", nullable: true)
                        .Annotation("Relational:CollationName", "NOCASE"),
                    ModelDescription = table.Column<string>(type: "TEXT", nullable: true)
                        .Annotation("Relational:CollationName", "NOCASE"),
                    ModelUpload = table.Column<DateTime>(type: "TEXT", nullable: false),
                    CoverageMap = table.Column<byte[]>(type: "BLOB", nullable: false),
                    ModelAcceptance = table.Column<string>(type: "TEXT", nullable: true)
                        .Annotation("Relational:CollationName", "NOCASE"),
                    ModelDeinition = table.Column<string>(type: "TEXT", nullable: true)
                        .Annotation("Relational:CollationName", "NOCASE"),
                    ModelMetricsEvaluation = table.Column<string>(type: "TEXT", nullable: true)
                        .Annotation("Relational:CollationName", "NOCASE"),
                    ModelMetricsGeneration = table.Column<string>(type: "TEXT", nullable: true)
                        .Annotation("Relational:CollationName", "NOCASE")
                },
                constraints: table =>
                {
                    // ModelId alone identifies a row.
                    table.PrimaryKey("PK_TrainingModel", x => x.ModelId);
                });

            // StudentNumber is decimal(20,0): whole numbers of up to 20 digits with no fractional
            // part, so 12345 fits but 12.5 has no decimal place to keep. Name and first name are
            // required, unlike the nullable text in the other tables.
            migrationBuilder.CreateTable(
                name: "Student",
                columns: table => new
                {
                    StudentNumber = table.Column<decimal>(type: "decimal(20,0)", precision: 20, scale: 0, nullable: false),
                    StudentName = table.Column<string>(type: "TEXT", nullable: false)
                        .Annotation("Relational:CollationName", "NOCASE"),
                    StudentFirstname = table.Column<string>(type: "TEXT", nullable: false)
                        .Annotation("Relational:CollationName", "NOCASE"),
                    GradeableGradeableId = table.Column<int>(type: "INTEGER", nullable: false),
                    UploadTime = table.Column<DateTime>(type: "TEXT", nullable: false),
                    GradingUploadTime = table.Column<DateTime>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Student", x => x.StudentNumber);
                    // Cascade means deleting a GradeableRollBook row also deletes every Student
                    // row whose GradeableGradeableId equals its GradeableId. Because the column is
                    // non-null, each student must reference an existing roll book.
                    table.ForeignKey(
                        name: "FK_Student_GradeableRollBook_GradeableGradeableId",
                        column: x => x.GradeableGradeableId,
                        principalTable: "GradeableRollBook",
                        principalColumn: "GradeableId",
                        onDelete: ReferentialAction.Cascade);
                });

            // A non-unique index on the foreign key, so many students can share one roll book, and
            // lookups by GradeableId can use the index.
            migrationBuilder.CreateIndex(
                name: "IX_Student_GradeableGradeableId",
                table: "Student",
                column: "GradeableGradeableId");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Student goes first because its foreign key depends on GradeableRollBook.
            migrationBuilder.DropTable(
                name: "Student");

            // Independent table, so its place among the drops does not matter.
            migrationBuilder.DropTable(
                name: "TrainingModel");

            // Dropped last, once no Student row can still reference it.
            migrationBuilder.DropTable(
                name: "GradeableRollBook");
        }
    }
}
