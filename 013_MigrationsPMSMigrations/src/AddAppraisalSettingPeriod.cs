/*
 * Undoes the appraisal setting period migration by dropping its two PMS schema tables, the details
 * table first and the periods table after it.
 */
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Migrations.PMS.Migrations
{
    /// <inheritdoc />
    public partial class AddAppraisalSettingPeriod : Migration
    {
        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropped first, so any foreign key from the details to the periods goes before the
            // table it references.
            migrationBuilder.DropTable(
                name: "AppraisalSettingPeriodDetails",
                schema: "PMS");

            migrationBuilder.DropTable(
                name: "AppraisalSettingPeriods",
                schema: "PMS");
        }
    }
}
