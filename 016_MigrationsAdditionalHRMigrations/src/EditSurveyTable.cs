/*
 * Drops the EmployeeName column from the Survey table in the Survey schema, and Down adds it back;
 * the paired model snapshot keeps EmployeeCode as the survey's link to Employee.
 */
#nullable disable

using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Migrations.AdditionalHR.Migrations
{
    /// <inheritdoc />
    public partial class EditSurveyTable : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Any names stored in this column are lost, and Down cannot bring them back.
            migrationBuilder.DropColumn(
                name: "EmployeeName",
                schema: "Survey",
                table: "Survey");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // The column is non-nullable, so existing rows get an empty string.
            migrationBuilder.AddColumn<string>(
                name: "EmployeeName",
                schema: "Survey",
                table: "Survey",
                type: "nvarchar(max)",
                nullable: false,
                defaultValue: "");
        }
    }
}
