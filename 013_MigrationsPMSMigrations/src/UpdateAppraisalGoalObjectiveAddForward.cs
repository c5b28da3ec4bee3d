/*
 * EF Core migration for the PMS schema. Up adds two nullable columns to AppraisalGoalObjectives
 * and four columns to AppraisalGoalObjectiveDetails, two of which are required. Down drops the
 * same six columns, which returns both tables to their earlier shape.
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
    [Migration("20241203135557_UpdateAppraisalGoalObjectiveAddForward")]
    public partial class UpdateAppraisalGoalObjectiveAddForward : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The column is nullable, so existing rows receive NULL and no default value is
            // needed.
            migrationBuilder.AddColumn<byte>(
                name: "ForwardStatus",
                schema: "PMS",
                table: "AppraisalGoalObjectives",
                type: "tinyint",
                nullable: true);

            migrationBuilder.AddColumn<int>(
                name: "ForwardToUserId",
                schema: "PMS",
                table: "AppraisalGoalObjectives",
                type: "int",
                nullable: true);

            // The column is non-nullable, so existing rows need a value; defaultValue fills each
            // of them with 1. For example, a table holding three rows ends up with CreatedBy set
            // to 1 in all three.
            migrationBuilder.AddColumn<int>(
                name: "CreatedBy",
                schema: "PMS",
                table: "AppraisalGoalObjectiveDetails",
                type: "int",
                nullable: false,
                defaultValue: 1);

            // The column is also required, and its default is a fixed DateTime constant rather
            // than the time the migration runs. Every pre-existing row therefore receives the same
            // CreationDate.
            migrationBuilder.AddColumn<DateTime>(
                name: "CreationDate",
                schema: "PMS",
                table: "AppraisalGoalObjectiveDetails",
                type: "datetime",
                nullable: false,
                defaultValue: new DateTime(2024, 12, 3, 15, 55, 56, 686, DateTimeKind.Local).AddTicks(9032));

            // ModificationDate and ModifiedBy are both nullable, so existing rows start with NULL
            // in each.
            migrationBuilder.AddColumn<DateTime>(
                name: "ModificationDate",
                schema: "PMS",
                table: "AppraisalGoalObjectiveDetails",
                type: "datetime",
                nullable: true);

            migrationBuilder.AddColumn<int>(
                name: "ModifiedBy",
                schema: "PMS",
                table: "AppraisalGoalObjectiveDetails",
                type: "int",
                nullable: true);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Reverting discards whatever values these columns hold, including the defaults that
            // Up wrote.
            migrationBuilder.DropColumn(
                name: "ForwardStatus",
                schema: "PMS",
                table: "AppraisalGoalObjectives");

            migrationBuilder.DropColumn(
                name: "ForwardToUserId",
                schema: "PMS",
                table: "AppraisalGoalObjectives");

            migrationBuilder.DropColumn(
                name: "CreatedBy",
                schema: "PMS",
                table: "AppraisalGoalObjectiveDetails");

            // If Up is applied again after this drop, it writes the same constant again instead of
            // restoring earlier values.
            migrationBuilder.DropColumn(
                name: "CreationDate",
                schema: "PMS",
                table: "AppraisalGoalObjectiveDetails");

            migrationBuilder.DropColumn(
                name: "ModificationDate",
                schema: "PMS",
                table: "AppraisalGoalObjectiveDetails");

            migrationBuilder.DropColumn(
                name: "ModifiedBy",
                schema: "PMS",
                table: "AppraisalGoalObjectiveDetails");
        }
    }
}
