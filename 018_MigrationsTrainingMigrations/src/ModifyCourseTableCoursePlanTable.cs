/*
 * Adds a nullable academic-year reference to Training.Courses and a semester text column to
 * Training.CoursePlans, and Down reverses both. Up creates the column before indexing it and
 * linking it to AcademicYears, while Down removes these in the opposite order.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Migrations.Training.Migrations
{
    public partial class ModifyCourseTableCoursePlanTable : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Nullable, so existing course rows get NULL rather than needing a default value.
            migrationBuilder.AddColumn<int>(
                name: "AcademicYearCode",
                table: "Courses",
                type: "int",
                schema: "Training",
                nullable: true);

            // maxLength 50 matches the nvarchar(50) type.
            migrationBuilder.AddColumn<string>(
                name: "SemesterTypes",
                table: "CoursePlans",
                type: "nvarchar(50)",
                maxLength: 50,
                schema: "Training",
                nullable: true);

            migrationBuilder.CreateIndex(
                name: "IX_Courses_AcademicYearCode",
                table: "Courses",
                column: "AcademicYearCode",
                schema: "Training");

            // Restrict blocks deleting an academic year while any course still refers to its code.
            migrationBuilder.AddForeignKey(
                name: "FK_Courses_AcademicYears_AcademicYearCode",
                table: "Courses",
                column: "AcademicYearCode",
                principalTable: "AcademicYears",
                schema: "Training",
                principalSchema: "Training",
                principalColumn: "AcademicYearCode",
                onDelete: ReferentialAction.Restrict);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Removed first because the column cannot be dropped while this constraint still uses
            // it.
            migrationBuilder.DropForeignKey(
                name: "FK_Courses_AcademicYears_AcademicYearCode",
                table: "Courses",
                schema: "Training");

            migrationBuilder.DropIndex(
                name: "IX_Courses_AcademicYearCode",
                table: "Courses",
                schema: "Training");

            // Dropping the column discards every stored course-to-year link.
            migrationBuilder.DropColumn(
                name: "AcademicYearCode",
                table: "Courses",
                schema: "Training");

            // This drop is independent of the Courses changes, so its position does not matter.
            migrationBuilder.DropColumn(
                name: "SemesterTypes",
                table: "CoursePlans",
                schema: "Training");
        }
    }
}
