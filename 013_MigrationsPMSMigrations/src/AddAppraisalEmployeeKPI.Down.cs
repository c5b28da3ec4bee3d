/*
 * Rolls back the AddAppraisalEmployeeKPI migration by dropping three appraisal tables in the PMS
 * schema. It also reverts the CreationDate column on AppraisalGoalObjectiveDetails from a
 * server-side GETDATE() default to a fixed constant default.
 */
using System;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Migrations.PMS.Migrations
{
    /// <inheritdoc />
    public partial class AddAppraisalEmployeeKPI : Migration
    {
        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropTable(
                name: "AppraisalEmployeeKPIs",
                schema: "PMS");

            migrationBuilder.DropTable(
                name: "AppraisalEmployeeSubEvaluations",
                schema: "PMS");

            migrationBuilder.DropTable(
                name: "AppraisalEmployeeperiods",
                schema: "PMS");

            // Once rolled back, rows inserted without a CreationDate get this one fixed timestamp
            // instead of the server's current time at insert.
            migrationBuilder.AlterColumn<DateTime>(
                name: "CreationDate",
                schema: "PMS",
                table: "AppraisalGoalObjectiveDetails",
                type: "datetime",
                nullable: false,
                defaultValue: new DateTime(2024, 12, 3, 15, 55, 56, 686, DateTimeKind.Local).AddTicks(9032),
                oldClrType: typeof(DateTime),
                oldType: "datetime",
                oldDefaultValueSql: "GETDATE()");
        }
    }
}
