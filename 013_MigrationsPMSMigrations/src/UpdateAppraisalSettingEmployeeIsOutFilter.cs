/*
 * An Entity Framework Core migration for the PMS context that adds a non-nullable boolean
 * IsOutFilter column to PMS.AppraisalSettingEmployees in Up and removes it in Down, so the two
 * steps undo each other.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Migrations.PMS.Migrations
{
    [DbContext(typeof(DAL.PMS.ApplicationContext.PMSContext))]
    [Migration("20241106133138_UpdateAppraisalSettingEmployeeIsOutFilter")]
    public partial class UpdateAppraisalSettingEmployeeIsOutFilter : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The default of false fills the column for rows that already exist, which lets a NOT
            // NULL column be added to a populated table.
            migrationBuilder.AddColumn<bool>(
                name: "IsOutFilter",
                schema: "PMS",
                table: "AppraisalSettingEmployees",
                type: "bit",
                nullable: false,
                defaultValue: false);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Any stored IsOutFilter values are lost here, so running Down and then Up resets
            // every row to false.
            migrationBuilder.DropColumn(
                name: "IsOutFilter",
                schema: "PMS",
                table: "AppraisalSettingEmployees");
        }
    }
}
