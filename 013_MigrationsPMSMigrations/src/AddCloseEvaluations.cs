/*
 * Creates the PMS.CloseEvaluations table for PMSContext when the migration is applied, and drops
 * it again when it is rolled back. Up builds the table with an identity key and integer, float and
 * datetime columns, all non-nullable. Three of the code columns get foreign keys and matching
 * indexes. EmployeeCode and CompetencyCode stay plain int columns with no constraint.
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
    [Migration("20260311132238_AddCloseEvaluations")]
    public partial class AddCloseEvaluations : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The Identity annotation "1, 1" means seed 1 and increment 1, so SQL Server gives the
            // first inserted row ID 1 and the next row ID 2.
            migrationBuilder.CreateTable(
                name: "CloseEvaluations",
                schema: "PMS",
                columns: table => new
                {
                    ID = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    AppraisalSettingCode = table.Column<int>(type: "int", nullable: false),
                    AppraisalSettingPeriodCode = table.Column<int>(type: "int", nullable: false),
                    SubEvaluationCode = table.Column<int>(type: "int", nullable: false),
                    EmployeeCode = table.Column<int>(type: "int", nullable: false),
                    KPI_Weight = table.Column<double>(type: "float", nullable: false),
                    Reviewer_KPI_Weight = table.Column<double>(type: "float", nullable: false),
                    CompetencyCode = table.Column<int>(type: "int", nullable: false),
                    CreationTime = table.Column<DateTime>(type: "datetime", nullable: false)
                },
                constraints: table =>
                {
                    // ID is the only primary key column, and the foreign keys below point at ID
                    // columns in their parent tables.
                    table.PrimaryKey("PK_CloseEvaluations", x => x.ID);
                    // With Restrict, deleting an AppraisalSettingPeriods row fails while any
                    // CloseEvaluations row still references it. The child rows must be removed
                    // first.
                    table.ForeignKey(
                        name: "FK_CloseEvaluations_AppraisalSettingPeriods_AppraisalSettingPeriodCode",
                        column: x => x.AppraisalSettingPeriodCode,
                        principalSchema: "PMS",
                        principalTable: "AppraisalSettingPeriods",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.Restrict);
                    // The same Restrict rule applies to AppraisalSettings, so a setting cannot be
                    // deleted while close evaluations still use it.
                    table.ForeignKey(
                        name: "FK_CloseEvaluations_AppraisalSettings_AppraisalSettingCode",
                        column: x => x.AppraisalSettingCode,
                        principalSchema: "PMS",
                        principalTable: "AppraisalSettings",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.Restrict);
                    // SubEvaluations rows are protected the same way. Their referencing rows must
                    // go before the parent row can be deleted.
                    table.ForeignKey(
                        name: "FK_CloseEvaluations_SubEvaluations_SubEvaluationCode",
                        column: x => x.SubEvaluationCode,
                        principalSchema: "PMS",
                        principalTable: "SubEvaluations",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.Restrict);
                });

            // These indexes can only be created after CreateTable, because they name the new
            // table's columns. Each covers one foreign key column, so lookups and the delete
            // checks on that key can use an index.
            migrationBuilder.CreateIndex(
                name: "IX_CloseEvaluations_AppraisalSettingCode",
                schema: "PMS",
                table: "CloseEvaluations",
                column: "AppraisalSettingCode");

            // Indexes the period foreign key.
            migrationBuilder.CreateIndex(
                name: "IX_CloseEvaluations_AppraisalSettingPeriodCode",
                schema: "PMS",
                table: "CloseEvaluations",
                column: "AppraisalSettingPeriodCode");

            // Indexes the sub-evaluation foreign key.
            migrationBuilder.CreateIndex(
                name: "IX_CloseEvaluations_SubEvaluationCode",
                schema: "PMS",
                table: "CloseEvaluations",
                column: "SubEvaluationCode");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping the table also removes its indexes and outgoing foreign keys, so Down needs
            // no separate drop calls to undo Up.
            migrationBuilder.DropTable(
                name: "CloseEvaluations",
                schema: "PMS");
        }
    }
}
