/*
 * An Entity Framework Core migration for PMSContext that adds two nullable columns to the
 * PMS.AppraisalEmployeeKPIs table, an int EvaluatedBy and a datetime EvaluationData, and removes
 * them again when rolled back.
 */
using System;
using DAL.PMS.ApplicationContext;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Migrations.PMS.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(PMSContext))]
    [Migration("20241224080029_UpdateAppraisalEmployeeKPIAddEvaluatedBy")]
    public partial class UpdateAppraisalEmployeeKPIAddEvaluatedBy : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Being nullable, the column can be added to a table that already has rows, which are
            // left holding NULL with no default value needed.
            migrationBuilder.AddColumn<int>(
                name: "EvaluatedBy",
                schema: "PMS",
                table: "AppraisalEmployeeKPIs",
                type: "int",
                nullable: true);

            // The explicit "datetime" store type fixes the SQL column type rather than leaving it
            // to the provider's default DateTime mapping.
            migrationBuilder.AddColumn<DateTime>(
                name: "EvaluationData",
                schema: "PMS",
                table: "AppraisalEmployeeKPIs",
                type: "datetime",
                nullable: true);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Rolling back drops the columns, so any values written to them since the upgrade are
            // lost.
            migrationBuilder.DropColumn(
                name: "EvaluatedBy",
                schema: "PMS",
                table: "AppraisalEmployeeKPIs");

            migrationBuilder.DropColumn(
                name: "EvaluationData",
                schema: "PMS",
                table: "AppraisalEmployeeKPIs");
        }
    }
}
