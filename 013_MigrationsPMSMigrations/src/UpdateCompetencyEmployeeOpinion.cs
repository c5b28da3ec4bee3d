/*
 * Entity Framework Core migration that adds employee-opinion columns to two tables in the PMS
 * schema and removes them again on rollback. Up adds a comment and a status to
 * CompetencyElementEvaluations, then a status and a date to CompetencyApprovals. Down drops the
 * same four columns. The attributes bind the migration to PMSContext and give it the id that
 * orders it among the context's migrations.
 */
using System;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Infrastructure;
using DAL.PMS.ApplicationContext;

#nullable disable

namespace Migrations.PMS.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(PMSContext))]
    [Migration("20251109115500_UpdateCompetencyEmployeeOpinion")]
    public partial class UpdateCompetencyEmployeeOpinion : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The column is nullable, so existing evaluation rows simply hold null.
            migrationBuilder.AddColumn<string>(
                name: "EmployeeComment",
                schema: "PMS",
                table: "CompetencyElementEvaluations",
                type: "nvarchar(500)",
                maxLength: 500,
                nullable: true);

            migrationBuilder.AddColumn<byte>(
                name: "EmployeeOpinionStatus",
                schema: "PMS",
                table: "CompetencyElementEvaluations",
                type: "tinyint",
                nullable: true);

            // This is the only non-nullable column added, so defaultValue supplies 0 to every
            // existing approval row.
            migrationBuilder.AddColumn<byte>(
                name: "EmpOpinionStatus",
                schema: "PMS",
                table: "CompetencyApprovals",
                type: "tinyint",
                nullable: false,
                defaultValue: (byte)0);

            // Nullable, so rows with no recorded opinion keep null.
            migrationBuilder.AddColumn<DateTime>(
                name: "OpinionDate",
                schema: "PMS",
                table: "CompetencyApprovals",
                type: "datetime",
                nullable: true);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Rollback drops each added column, and any values stored in them are lost.
            migrationBuilder.DropColumn(
                name: "EmployeeComment",
                schema: "PMS",
                table: "CompetencyElementEvaluations");

            migrationBuilder.DropColumn(
                name: "EmployeeOpinionStatus",
                schema: "PMS",
                table: "CompetencyElementEvaluations");

            migrationBuilder.DropColumn(
                name: "EmpOpinionStatus",
                schema: "PMS",
                table: "CompetencyApprovals");

            migrationBuilder.DropColumn(
                name: "OpinionDate",
                schema: "PMS",
                table: "CompetencyApprovals");
        }
    }
}
