/*
 * Schema migration for the PMS context that adds approval tracking to goal objectives. Up adds
 * approval flag, date and comment columns to the two objective tables, creates a history table
 * tied to objective detail rows, and links detail rows to Objectives through an indexed foreign
 * key. Down undoes these steps in roughly reverse order, dropping the new foreign key before its
 * index and the history table before the columns. EF Core runs it against PMSContext, identified
 * by the Migration attribute's ID.
 */
#nullable disable

using System;
using DAL.PMS.ApplicationContext;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#pragma warning disable CA1814 // Prefer jagged arrays over multidimensional

namespace Migrations.PMS.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(PMSContext))]
    [Migration("20241126131450_UpdateTabelsForApprovalData")]
    public partial class UpdateTabelsForApprovalData : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Nullable, so existing objective rows need no value and keep NULL until one is set.
            migrationBuilder.AddColumn<DateTime>(
                name: "ApprovedDate",
                schema: "PMS",
                table: "AppraisalGoalObjectives",
                type: "datetime2",
                nullable: true);

            // A non-null bit column needs a default so that rows already in the table get false
            // when the column is added.
            migrationBuilder.AddColumn<bool>(
                name: "MangerUserApproved",
                schema: "PMS",
                table: "AppraisalGoalObjectives",
                type: "bit",
                nullable: false,
                defaultValue: false);

            // Same pattern as above: existing detail rows start as not approved.
            migrationBuilder.AddColumn<bool>(
                name: "Approved",
                schema: "PMS",
                table: "AppraisalGoalObjectiveDetails",
                type: "bit",
                nullable: false,
                defaultValue: false);

            migrationBuilder.AddColumn<DateTime>(
                name: "ApprovedDate",
                schema: "PMS",
                table: "AppraisalGoalObjectiveDetails",
                type: "datetime2",
                nullable: true);

            // nvarchar(max) with NULL allowed, so comments have no length cap and may be absent.
            migrationBuilder.AddColumn<string>(
                name: "Comment",
                schema: "PMS",
                table: "AppraisalGoalObjectiveDetails",
                type: "nvarchar(max)",
                nullable: true);

            // HistoryCode is an identity column starting at 1 with step 1, so inserts must not
            // supply it; every other column is NOT NULL, so each history row needs all values.
            migrationBuilder.CreateTable(
                name: "AppraisalGoalObjectiveDetailHistories",
                schema: "PMS",
                columns: table => new
                {
                    HistoryCode = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    AppraisalGoalObjectiveDetailCode = table.Column<int>(type: "int", nullable: false),
                    ApprovedBy = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    ApprovedValue = table.Column<int>(type: "int", nullable: false),
                    TargetValue = table.Column<int>(type: "int", nullable: false),
                    Value = table.Column<int>(type: "int", nullable: false),
                    ApprovedDate = table.Column<DateTime>(type: "datetime", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_AppraisalGoalObjectiveDetailHistories", x => x.HistoryCode);
                    // Restrict means deleting a detail row that still has history rows fails, so
                    // history must be removed first.
                    table.ForeignKey(
                        name: "FK_AppraisalGoalObjectiveDetailHistories_AppraisalGoalObjectiveDetails_AppraisalGoalObjectiveDetailCode",
                        column: x => x.AppraisalGoalObjectiveDetailCode,
                        principalSchema: "PMS",
                        principalTable: "AppraisalGoalObjectiveDetails",
                        principalColumn: "AppraisalGoalObjectiveDetailCode",
                        onDelete: ReferentialAction.Restrict);
                });

            // The index is created before the foreign key below so the ObjectiveCode column is
            // already indexed when the constraint is added.
            migrationBuilder.CreateIndex(
                name: "IX_AppraisalGoalObjectiveDetails_ObjectiveCode",
                schema: "PMS",
                table: "AppraisalGoalObjectiveDetails",
                column: "ObjectiveCode");

            migrationBuilder.CreateIndex(
                name: "IX_AppraisalGoalObjectiveDetailHistories_AppraisalGoalObjectiveDetailCode",
                schema: "PMS",
                table: "AppraisalGoalObjectiveDetailHistories",
                column: "AppraisalGoalObjectiveDetailCode");

            // Adding this constraint checks rows already present, so any detail row whose
            // ObjectiveCode has no match in Objectives makes the migration fail; Restrict also
            // blocks deleting an objective that detail rows still use.
            migrationBuilder.AddForeignKey(
                name: "FK_AppraisalGoalObjectiveDetails_Objectives_ObjectiveCode",
                schema: "PMS",
                table: "AppraisalGoalObjectiveDetails",
                column: "ObjectiveCode",
                principalSchema: "PMS",
                principalTable: "Objectives",
                principalColumn: "ObjectiveCode",
                onDelete: ReferentialAction.Restrict);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropped first so the constraint no longer depends on ObjectiveCode before its index
            // is removed further down.
            migrationBuilder.DropForeignKey(
                name: "FK_AppraisalGoalObjectiveDetails_Objectives_ObjectiveCode",
                schema: "PMS",
                table: "AppraisalGoalObjectiveDetails");

            // Dropping the table also removes its key, foreign key and index, so no separate
            // DropIndex is needed for the history index; all history rows are lost.
            migrationBuilder.DropTable(
                name: "AppraisalGoalObjectiveDetailHistories",
                schema: "PMS");

            migrationBuilder.DropIndex(
                name: "IX_AppraisalGoalObjectiveDetails_ObjectiveCode",
                schema: "PMS",
                table: "AppraisalGoalObjectiveDetails");

            // Dropping these columns discards any approval data stored in them, so rolling back
            // and reapplying does not restore it.
            migrationBuilder.DropColumn(
                name: "ApprovedDate",
                schema: "PMS",
                table: "AppraisalGoalObjectives");

            migrationBuilder.DropColumn(
                name: "MangerUserApproved",
                schema: "PMS",
                table: "AppraisalGoalObjectives");

            migrationBuilder.DropColumn(
                name: "Approved",
                schema: "PMS",
                table: "AppraisalGoalObjectiveDetails");

            migrationBuilder.DropColumn(
                name: "ApprovedDate",
                schema: "PMS",
                table: "AppraisalGoalObjectiveDetails");

            migrationBuilder.DropColumn(
                name: "Comment",
                schema: "PMS",
                table: "AppraisalGoalObjectiveDetails");
        }
    }
}
