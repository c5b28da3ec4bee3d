/*
 * EF Core migration on PMSContext that adds three NOT NULL columns to PMS.AppraisalSettings in Up
 * and removes the same three in Down. Defaults let the columns be added to a table that already
 * has rows.
 */
using DAL.PMS.ApplicationContext;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Migrations.PMS.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(PMSContext))]
    [Migration("20241106080346_UpdateAppraisalSettingUserResponsible")]
    public partial class UpdateAppraisalSettingUserResponsible : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The false default fills this flag on existing rows, since a NOT NULL column cannot
            // be added empty to a populated table.
            migrationBuilder.AddColumn<bool>(
                name: "ApproveEmployeesKPI",
                schema: "PMS",
                table: "AppraisalSettings",
                type: "bit",
                nullable: false,
                defaultValue: false);

            // Existing rows get 0 rather than a real user id, and no foreign key is declared here.
            migrationBuilder.AddColumn<int>(
                name: "ResponsibleCompetencyUserId",
                schema: "PMS",
                table: "AppraisalSettings",
                type: "int",
                nullable: false,
                defaultValue: 0);

            // Gets the same 0 default on existing rows as the competency user column.
            migrationBuilder.AddColumn<int>(
                name: "ResponsibleKPIUserId",
                schema: "PMS",
                table: "AppraisalSettings",
                type: "int",
                nullable: false,
                defaultValue: 0);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping discards the stored values, so running Up again restores only the defaults.
            migrationBuilder.DropColumn(
                name: "ApproveEmployeesKPI",
                schema: "PMS",
                table: "AppraisalSettings");

            migrationBuilder.DropColumn(
                name: "ResponsibleCompetencyUserId",
                schema: "PMS",
                table: "AppraisalSettings");

            migrationBuilder.DropColumn(
                name: "ResponsibleKPIUserId",
                schema: "PMS",
                table: "AppraisalSettings");
        }
    }
}
