/*
 * Links the AppraisalEmployeeKPIs table in the PMS schema to AppraisalGoalObjectiveDetails through
 * the AppraisalGoalObjectiveDetailCode column. Up adds an index on that column and then the
 * foreign key. Down undoes both in reverse order.
 */
using DAL.PMS.ApplicationContext;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Migrations.PMS.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(PMSContext))]
    [Migration("20241229085155_updateAppraisalEmpKPIReObjectiveDetail")]
    public partial class updateAppraisalEmpKPIReObjectiveDetail : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The index goes in before the constraint. This matches the index that EF Core's model
            // convention expects on a foreign key column, and it speeds lookups of KPI rows by
            // detail code.
            migrationBuilder.CreateIndex(
                name: "IX_AppraisalEmployeeKPIs_AppraisalGoalObjectiveDetailCode",
                schema: "PMS",
                table: "AppraisalEmployeeKPIs",
                column: "AppraisalGoalObjectiveDetailCode");

            // Creating the constraint fails if any existing non-null code has no matching detail
            // row. Restrict makes deleting a detail row that is still referenced fail, rather than
            // cascading or nulling.
            migrationBuilder.AddForeignKey(
                name: "FK_AppraisalEmployeeKPIs_AppraisalGoalObjectiveDetails_AppraisalGoalObjectiveDetailCode",
                schema: "PMS",
                table: "AppraisalEmployeeKPIs",
                column: "AppraisalGoalObjectiveDetailCode",
                principalSchema: "PMS",
                principalTable: "AppraisalGoalObjectiveDetails",
                principalColumn: "AppraisalGoalObjectiveDetailCode",
                onDelete: ReferentialAction.Restrict);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // The constraint is dropped first, so the index is never removed while the key may
            // still rely on it.
            migrationBuilder.DropForeignKey(
                name: "FK_AppraisalEmployeeKPIs_AppraisalGoalObjectiveDetails_AppraisalGoalObjectiveDetailCode",
                schema: "PMS",
                table: "AppraisalEmployeeKPIs");

            // Down removes only the index and the key, and the column keeps its data.
            migrationBuilder.DropIndex(
                name: "IX_AppraisalEmployeeKPIs_AppraisalGoalObjectiveDetailCode",
                schema: "PMS",
                table: "AppraisalEmployeeKPIs");
        }
    }
}
