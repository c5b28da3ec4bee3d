/*
 * Adds a nullable single-precision "Result" column to the PMS.AppraisalEmployeeKPIs table for
 * PMSContext when applied, and drops it again when rolled back.
 */
using DAL.PMS.ApplicationContext;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Migrations.PMS.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(PMSContext))]
    [Migration("20241223140428_UpdateAppraisalEmployeeKPIAddResult")]
    public partial class UpdateAppraisalEmployeeKPIAddResult : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The column is nullable, so existing rows get NULL and need no default value.
            migrationBuilder.AddColumn<float>(
                name: "Result",
                schema: "PMS",
                table: "AppraisalEmployeeKPIs",
                type: "real",
                nullable: true);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Rolling back deletes the column together with any Result values already stored in
            // it.
            migrationBuilder.DropColumn(
                name: "Result",
                schema: "PMS",
                table: "AppraisalEmployeeKPIs");
        }
    }
}
