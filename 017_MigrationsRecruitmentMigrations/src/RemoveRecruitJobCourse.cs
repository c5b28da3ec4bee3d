/*
 * Schema migration for the recruitment context that removes the job-to-course link table and both
 * job requirement text columns from Rec_RecruitJob. Up drops them and discards their data. Down
 * rebuilds the same structure empty, so a rollback does not bring back the removed rows or text.
 * Down's foreign keys need the Training.Courses and dbo.Rec_RecruitJob tables to exist when it
 * runs.
 */
#nullable disable

using DAL.Recruitment.ApplicationContext;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

namespace Migrations.Recruitment.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(RecruitmentContext))]
    [Migration("20260302093025_RemoveRecruitJobCourse")]
    public partial class RemoveRecruitJobCourse : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Dropping the link table in SQL Server also removes its primary key, both foreign
            // keys and both indexes, which Down then recreates one by one.
            migrationBuilder.DropTable(
                name: "Rec_RecruitJobCourses",
                schema: "dbo");

            // Each language column is dropped along with its values, so Down can restore only the
            // empty column.
            migrationBuilder.DropColumn(
                name: "JobRequirementsAr",
                table: "Rec_RecruitJob",
                schema: "dbo");

            migrationBuilder.DropColumn(
                name: "JobRequirementsEn",
                table: "Rec_RecruitJob",
                schema: "dbo");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // The column comes back as nullable so that rows already in Rec_RecruitJob can hold
            // NULL without needing a default value.
            migrationBuilder.AddColumn<string>(
                name: "JobRequirementsAr",
                table: "Rec_RecruitJob",
                type: "nvarchar(max)",
                schema: "dbo",
                nullable: true);

            migrationBuilder.AddColumn<string>(
                name: "JobRequirementsEn",
                table: "Rec_RecruitJob",
                type: "nvarchar(max)",
                schema: "dbo",
                nullable: true);

            // The key column is an identity seeded at 1 that steps by 1, so the first row inserted
            // after a rollback gets RecruitJobCourseCode 1.
            migrationBuilder.CreateTable(
                name: "Rec_RecruitJobCourses",
                schema: "dbo",
                columns: table => new
                {
                    RecruitJobCourseCode = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    CourseCode = table.Column<int>(type: "int", nullable: false),
                    RecruitJobCode = table.Column<int>(type: "int", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Rec_RecruitJobCourses", x => x.RecruitJobCourseCode);
                    // NoAction means deleting a course that a link row still references fails
                    // instead of cascading, and the job foreign key below behaves the same way.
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

            // Indexes on both foreign key columns support finding links by course or by job.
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
    }
}
