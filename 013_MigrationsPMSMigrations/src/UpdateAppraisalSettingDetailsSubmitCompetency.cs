/*
 * Entity Framework Core migration that adds a required bit flag and a nullable datetime2 column to
 * PMS.AppraisalSettingDetails, and removes both when rolled back. The attributes bind it to
 * PMSContext, and the timestamped id sets where it runs among the other migrations.
 */
using System;
using DAL.PMS.ApplicationContext;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Migrations.PMS.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(PMSContext))]
    [Migration("20250121125528_UpdateAppraisalSettingDetailsSubmitCompetency")]
    public partial class UpdateAppraisalSettingDetailsSubmitCompetency : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Existing rows get false here, since a non-nullable column needs a default to be
            // added to a table that already holds data.
            migrationBuilder.AddColumn<bool>(
                name: "SubmitCompetencySetting",
                schema: "PMS",
                table: "AppraisalSettingDetails",
                type: "bit",
                nullable: false,
                defaultValue: false);

            // This column is nullable, so existing rows hold NULL and no default is required.
            migrationBuilder.AddColumn<DateTime>(
                name: "SubmitCompetencySettingDate",
                schema: "PMS",
                table: "AppraisalSettingDetails",
                type: "datetime2",
                nullable: true);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Down undoes Up. Dropping the flag discards its stored values, so re-running Up
            // resets every row to false.
            migrationBuilder.DropColumn(
                name: "SubmitCompetencySetting",
                schema: "PMS",
                table: "AppraisalSettingDetails");

            // Any dates already recorded in this column are lost when it is dropped.
            migrationBuilder.DropColumn(
                name: "SubmitCompetencySettingDate",
                schema: "PMS",
                table: "AppraisalSettingDetails");
        }
    }
}
