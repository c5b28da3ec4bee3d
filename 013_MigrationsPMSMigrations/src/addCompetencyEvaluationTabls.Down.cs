/*
 * Undoes the competency evaluation migration by dropping its three tables from the PMS schema, one
 * after another, in the order written below.
 */
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Migrations.PMS.Migrations
{
    /// <inheritdoc />
    public partial class addCompetencyEvaluationTabls : Migration
    {
        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Each drop names the PMS schema, so a table of the same name in another schema is
            // left untouched.
            migrationBuilder.DropTable(
                name: "CompetencyElementEvaluations",
                schema: "PMS");

            migrationBuilder.DropTable(
                name: "CompetencyEvaluations",
                schema: "PMS");

            migrationBuilder.DropTable(
                name: "CompetencyTypeEvaluations",
                schema: "PMS");
        }
    }
}
