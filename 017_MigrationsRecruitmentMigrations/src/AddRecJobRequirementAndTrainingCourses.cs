/*
 * Adds two nullable requirement text columns, JobRequirementsAr and JobRequirementsEn, to
 * dbo.Rec_RecruitJob, and creates dbo.Rec_RecruitJobCourses, where each row links one recruit job
 * to one course in Training.Courses. Up ensures the Training schema exists before the link table's
 * foreign key refers to it. Down drops the link table, then the two columns, and leaves the
 * Training schema in place.
 */
using DAL.Recruitment.ApplicationContext;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Metadata;

#nullable disable

namespace Migrations.Recruitment.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(RecruitmentContext))]
    [Migration("20260215141608_AddRecJobRequirementAndTrainingCourses")]
    public partial class AddRecJobRequirementAndTrainingCourses : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // This creates only the schema, not Training.Courses, so that table must already exist
            // or adding the foreign key below fails.
            migrationBuilder.EnsureSchema(
                name: "Training");

            // Being nullable, the column is added to existing job rows as NULL without needing a
            // default value.
            migrationBuilder.AddColumn<string>(
                name: "JobRequirementsAr",
                schema: "dbo",
                table: "Rec_RecruitJob",
                type: "nvarchar(max)",
                nullable: true);

            migrationBuilder.AddColumn<string>(
                name: "JobRequirementsEn",
                schema: "dbo",
                table: "Rec_RecruitJob",
                type: "nvarchar(max)",
                nullable: true);

            // The identity seed and step of 1, 1 number rows 1, 2, 3 and so on. The key is this
            // surrogate column alone, so nothing here stops the same job and course pair from
            // being stored twice.
            migrationBuilder.CreateTable(
                name: "Rec_RecruitJobCourses",
                schema: "dbo",
                columns: table => new
                {
                    RecruitJobCourseCode = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    RecruitJobCode = table.Column<int>(type: "int", nullable: false),
                    CourseCode = table.Column<int>(type: "int", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Rec_RecruitJobCourses", x => x.RecruitJobCourseCode);
                    // NoAction makes deleting a course or job that rows here still reference fail
                    // rather than cascade, so the linking rows must be removed first.
                    table.ForeignKey(
                        name: "FK_Rec_RecruitJobCourses_Courses_CourseCode",
                        column: x => x.CourseCode,
                        principalSchema: "Training",
                        principalTable: "Courses",
                        principalColumn: "CourseCode",
                        onDelete: ReferentialAction.NoAction);
                    table.ForeignKey(
                        name: "FK_Rec_RecruitJobCourses_Rec_RecruitJob_RecruitJobCode",
                        column: x => x.RecruitJobCode,
                        principalSchema: "dbo",
                        principalTable: "Rec_RecruitJob",
                        principalColumn: "RecruitJobCode",
                        onDelete: ReferentialAction.NoAction);
                });

            // Each foreign key column gets its own index, serving lookups by course or by job and
            // the reference checks when a principal row is deleted.
            migrationBuilder.CreateIndex(
                name: "IX_Rec_RecruitJobCourses_CourseCode",
                schema: "dbo",
                table: "Rec_RecruitJobCourses",
                column: "CourseCode");

            migrationBuilder.CreateIndex(
                name: "IX_Rec_RecruitJobCourses_RecruitJobCode",
                schema: "dbo",
                table: "Rec_RecruitJobCourses",
                column: "RecruitJobCode");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping the table also removes its foreign keys and indexes, so they need no
            // separate drops.
            migrationBuilder.DropTable(
                name: "Rec_RecruitJobCourses",
                schema: "dbo");

            // Dropping the columns discards any stored requirement text. Reapplying Up brings the
            // columns back as NULL.
            migrationBuilder.DropColumn(
                name: "JobRequirementsAr",
                schema: "dbo",
                table: "Rec_RecruitJob");

            migrationBuilder.DropColumn(
                name: "JobRequirementsEn",
                schema: "dbo",
                table: "Rec_RecruitJob");
        }
    }
}
