/*
 * Entity Framework Core migration that adds a nullable tinyint Status column to
 * PMS.AppraisalEmployeeperiods in Up and removes it in Down.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using DAL.PMS.ApplicationContext;
#nullable disable

namespace Migrations.PMS.Migrations
{
    [DbContext(typeof(PMSContext))]
    [Migration("20241222150547_UpdateAppraisalEmployeeperiodsStatus")]
    /// <inheritdoc />
    public partial class UpdateAppraisalEmployeeperiodsStatus : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Because the column is nullable, existing rows receive null and no default value is
            // needed. A byte holds 0 to 255.
            migrationBuilder.AddColumn<byte>(
                name: "Status",
                schema: "PMS",
                table: "AppraisalEmployeeperiods",
                type: "tinyint",
                nullable: true);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Reverses Up, and any Status values already stored are lost.
            migrationBuilder.DropColumn(
                name: "Status",
                schema: "PMS",
                table: "AppraisalEmployeeperiods");
        }
    }
}
