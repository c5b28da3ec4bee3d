using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Migrations.Training.Migrations
{
    /// <inheritdoc />
    public partial class InitializeDb : Migration
    {
        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Tables go in reverse dependency order: dependent tables such as outlines, plan
            // details, registrations and attendance come first, and parents come last. Dropping a
            // parent before its dependents would fail on their foreign keys.
            migrationBuilder.DropTable(
                name: "CourseOutLines",
                schema: "Training");

            migrationBuilder.DropTable(
                name: "CoursePlanEmployeeDegrees",
                schema: "Training");

            migrationBuilder.DropTable(
                name: "CoursePlanEmployees",
                schema: "Training");

            migrationBuilder.DropTable(
                name: "CoursePlanLevels",
                schema: "Training");

            migrationBuilder.DropTable(
                name: "CoursePlanMedias",
                schema: "Training");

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

            // Attendance rows must go before CoursePlanSessions, which is dropped further down.
            migrationBuilder.DropTable(
                name: "CoursePlanSessionAttendances",
                schema: "Training");

            // CourseMedias is dropped before Courses, the table it depends on.
            migrationBuilder.DropTable(
                name: "CourseMedias",
                schema: "Training");

            migrationBuilder.DropTable(
                name: "CoursePlanSessions",
                schema: "Training");

            // CoursePlans goes only after every CoursePlan* child table above is gone.
            migrationBuilder.DropTable(
                name: "CoursePlans",
                schema: "Training");

            migrationBuilder.DropTable(
                name: "Courses",
                schema: "Training");

            // Trainers and CourseCategories are dropped last because tables removed earlier
            // reference them.
            migrationBuilder.DropTable(
                name: "Trainers",
                schema: "Training");

            migrationBuilder.DropTable(
                name: "CourseCategories",
                schema: "Training");
        }
    }
}
