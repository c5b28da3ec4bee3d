/*
 * Undoes this migration by dropping three tables from the PMS schema in turn, removing
 * AppraisalGoalSettings last.
 */
#nullable disable

using Microsoft.EntityFrameworkCore.Migrations;

namespace Migrations.PMS.Migrations
{
    /// <inheritdoc />
    public partial class AddAppraisalGoalSetting : Migration
    {
        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropTable(
                name: "AppraisalGoalSettingResponsibles",
                schema: "PMS");

            migrationBuilder.DropTable(
                name: "AppraisalGoalSettingDetails",
                schema: "PMS");

            // Dropped after the two tables above, so any foreign keys they hold to it are already
            // gone when it is removed.
            migrationBuilder.DropTable(
                name: "AppraisalGoalSettings",
                schema: "PMS");
        }
    }
}
