/*
 * EF Core migration that adds a nullable PositionCode text column to the
 * PMS.AppraisalGoalSettingResponsibles table, and removes it again when rolled back.
 */
using DAL.PMS.ApplicationContext;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Migrations.PMS.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(PMSContext))]
    [Migration("20241117105936_updateAppraisalGoalSettingResponsible")]
    public partial class updateAppraisalGoalSettingResponsible : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Because the column is nullable, existing rows get null and no default value is
            // needed.
            migrationBuilder.AddColumn<string>(
                name: "PositionCode",
                schema: "PMS",
                table: "AppraisalGoalSettingResponsibles",
                type: "nvarchar(max)",
                nullable: true);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Rolling back deletes every stored PositionCode value, and reapplying Up does not
            // restore them.
            migrationBuilder.DropColumn(
                name: "PositionCode",
                schema: "PMS",
                table: "AppraisalGoalSettingResponsibles");
        }
    }
}
