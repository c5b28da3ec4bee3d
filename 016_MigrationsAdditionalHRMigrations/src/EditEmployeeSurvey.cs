/*
 * Moves the EmployeeSurvey table, keeping its name, from the default schema into the Survey
 * schema, and Down moves it back.
 */
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Migrations.AdditionalHR.Migrations
{
    public partial class EditEmployeeSurvey : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The name stays the same and only the schema changes, matching the model's mapping of
            // EmployeeSurvey to the Survey schema.
            migrationBuilder.RenameTable(
                name: "EmployeeSurvey",
                newName: "EmployeeSurvey",
                newSchema: "Survey");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // With no newSchema given, the table returns to the default schema.
            migrationBuilder.RenameTable(
                name: "EmployeeSurvey",
                schema: "Survey",
                newName: "EmployeeSurvey");
        }
    }
}
