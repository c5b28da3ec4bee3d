/*
 * Adds non-nullable datetime2 StartDate and EndDate columns to the Survey.Survey table in Up, and
 * drops both again in Down, so reverting the migration restores the earlier table shape.
 */
using System;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Migrations.AdditionalHR.Migrations
{
    public partial class AddCoulmnToSurveyTable : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The column is NOT NULL, so rows already in the table are filled with this default,
            // year 1 January 1, until the application writes real dates.
            migrationBuilder.AddColumn<DateTime>(
                name: "EndDate",
                table: "Survey",
                type: "datetime2",
                schema: "Survey",
                nullable: false,
                defaultValue: new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified));

            migrationBuilder.AddColumn<DateTime>(
                name: "StartDate",
                table: "Survey",
                type: "datetime2",
                schema: "Survey",
                nullable: false,
                defaultValue: new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified));
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping the columns discards any start and end dates stored since Up ran.
            migrationBuilder.DropColumn(
                name: "EndDate",
                table: "Survey",
                schema: "Survey");

            migrationBuilder.DropColumn(
                name: "StartDate",
                table: "Survey",
                schema: "Survey");
        }
    }
}
