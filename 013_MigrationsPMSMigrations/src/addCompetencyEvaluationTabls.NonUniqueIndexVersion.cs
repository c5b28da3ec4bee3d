/*
 * Changes the index on CompetencyEvaluationDetails.CompetencyEvaluationId between unique and
 * non-unique by dropping it and recreating it under the same name. Up makes it non-unique, and
 * Down restores uniqueness.
 */
using DAL.PMS.ApplicationContext;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Migrations.PMS.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(PMSContext))]
    [Migration("20250201084139_addCompetencyEvaluationTabls")]
    public partial class addCompetencyEvaluationTabls : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The old index must be dropped first, because a new index cannot reuse its name while
            // it still exists.
            migrationBuilder.DropIndex(
                name: "IX_CompetencyEvaluationDetails_CompetencyEvaluationId",
                table: "CompetencyEvaluationDetails");

            // With no unique flag, several detail rows may share one evaluation id.
            migrationBuilder.CreateIndex(
                name: "IX_CompetencyEvaluationDetails_CompetencyEvaluationId",
                table: "CompetencyEvaluationDetails",
                column: "CompetencyEvaluationId");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropIndex(
                name: "IX_CompetencyEvaluationDetails_CompetencyEvaluationId",
                table: "CompetencyEvaluationDetails");

            // Recreating it as unique fails if any evaluation id already appears in more than one
            // row.
            migrationBuilder.CreateIndex(
                name: "IX_CompetencyEvaluationDetails_CompetencyEvaluationId",
                table: "CompetencyEvaluationDetails",
                column: "CompetencyEvaluationId",
                unique: true);
        }
    }
}
