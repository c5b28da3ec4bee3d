/*
 * Rolls back this migration by dropping five tables from the PMS schema, one after another.
 */
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Migrations.PMS.Migrations
{
    /// <inheritdoc />
    public partial class AddCompetencySettings : Migration
    {
        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // If one of these tables holds a foreign key to another, the referencing table has to
            // be dropped first, so reordering these calls could make the rollback fail.
            migrationBuilder.DropTable(
                name: "CompetencySettingAttendance",
                schema: "PMS");

            migrationBuilder.DropTable(
                name: "CompetencyTypeSettingDetails",
                schema: "PMS");

            migrationBuilder.DropTable(
                name: "CompetencyTypeSettings",
                schema: "PMS");

            migrationBuilder.DropTable(
                name: "EvaluationTypes",
                schema: "PMS");

            migrationBuilder.DropTable(
                name: "CompetencySettings",
                schema: "PMS");
        }
    }
}
