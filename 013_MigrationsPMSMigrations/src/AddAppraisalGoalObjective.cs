/*
 * Extends the PMS database schema so that goal setting details can carry objectives. It adds a
 * required EvaluationCode to AppraisalGoalSettingDetails and fills it from each row's appraisal
 * setting. It then builds a three-level chain, from objectives to objective details to KPIs, with
 * each table referencing the one before it. The tables are created parent first, so each foreign
 * key's principal table already exists when it is declared. Every foreign key column gets an
 * index, and every relationship uses Restrict, so the database refuses to delete rows that still
 * have children.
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
    [Migration("20241119083157_AddAppraisalGoalObjective")]
    public partial class AddAppraisalGoalObjective : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Existing rows receive 0 here because the column is non-nullable; the update below
            // gives each the evaluation of its appraisal setting, as the goal setting service does
            // on save, so the foreign key added at the end of Up finds a match for every row.
            migrationBuilder.AddColumn<int>(
                name: "EvaluationCode",
                schema: "PMS",
                table: "AppraisalGoalSettingDetails",
                type: "int",
                nullable: false,
                defaultValue: 0);

            // The two inner joins walk from each detail to its goal setting, then to that
            // setting's appraisal setting. For example, a detail with AppraisalGoalSettingCode 5
            // whose goal setting has AppraisalSettingCode 2 takes the EvaluationCode of appraisal
            // setting 2. A detail without a complete chain of matches is not touched and keeps the
            // default 0.
            migrationBuilder.Sql("UPDATE d SET d.EvaluationCode = s.EvaluationCode FROM [PMS].[AppraisalGoalSettingDetails] d INNER JOIN [PMS].[AppraisalGoalSettings] g ON g.AppraisalGoalSettingCode = d.AppraisalGoalSettingCode INNER JOIN [PMS].[AppraisalSettings] s ON s.AppraisalSettingCode = g.AppraisalSettingCode");

            // Top level of the new chain: one row per objective under a goal setting detail. The
            // identity annotation makes SQL Server number the codes from 1 in steps of 1. The name
            // is limited to 20 characters, and a longer value is rejected on insert. The insert
            // audit columns are required, while the update pair stays null until a row is edited.
            migrationBuilder.CreateTable(
                name: "AppraisalGoalObjectives",
                schema: "PMS",
                columns: table => new
                {
                    AppraisalGoalObjectiveCode = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    AppraisalGoalSettingDetailCode = table.Column<int>(type: "int", nullable: false),
                    AppraisalGoalObjectiveName = table.Column<string>(type: "nvarchar(20)", maxLength: 20, nullable: false),
                    IsActive = table.Column<bool>(type: "bit", nullable: false),
                    InsertUser = table.Column<int>(type: "int", nullable: false),
                    InsertDate = table.Column<DateTime>(type: "datetime", nullable: false),
                    UpdateUser = table.Column<int>(type: "int", nullable: true),
                    UpdateDate = table.Column<DateTime>(type: "datetime", nullable: true)
                },
                constraints: table =>
                {
                    // The key is the identity column, so each objective is identified by its
                    // generated code alone.
                    table.PrimaryKey("PK_AppraisalGoalObjectives", x => x.AppraisalGoalObjectiveCode);
                    // With Restrict, deleting a goal setting detail that still has objectives
                    // fails, so its objectives must be removed first.
                    table.ForeignKey(
                        name: "FK_AppraisalGoalObjectives_AppraisalGoalSettingDetails_AppraisalGoalSettingDetailCode",
                        column: x => x.AppraisalGoalSettingDetailCode,
                        principalSchema: "PMS",
                        principalTable: "AppraisalGoalSettingDetails",
                        principalColumn: "AppraisalGoalSettingDetailCode",
                        onDelete: ReferentialAction.Restrict);
                });

            // Second level: rows under an objective that hold an employee, a measure tool, an
            // evaluation, and two real-typed scores. EmployeeCode is declared as a plain int here,
            // with no foreign key or index. Real is a 4-byte float, so a score such as 0.1 is
            // stored as an approximation.
            migrationBuilder.CreateTable(
                name: "AppraisalGoalObjectiveDetails",
                schema: "PMS",
                columns: table => new
                {
                    AppraisalGoalObjectiveDetailCode = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    AppraisalGoalObjectiveCode = table.Column<int>(type: "int", nullable: false),
                    MeasureToolCode = table.Column<int>(type: "int", nullable: false),
                    EvaluationCode = table.Column<int>(type: "int", nullable: false),
                    EmployeeCode = table.Column<int>(type: "int", nullable: false),
                    EmployeeRateScoreValue = table.Column<float>(type: "real", nullable: false),
                    Final = table.Column<float>(type: "real", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_AppraisalGoalObjectiveDetails", x => x.AppraisalGoalObjectiveDetailCode);
                    // Ties each detail row to its objective. Restrict blocks deleting an objective
                    // while detail rows still point at it.
                    table.ForeignKey(
                        name: "FK_AppraisalGoalObjectiveDetails_AppraisalGoalObjectives_AppraisalGoalObjectiveCode",
                        column: x => x.AppraisalGoalObjectiveCode,
                        principalSchema: "PMS",
                        principalTable: "AppraisalGoalObjectives",
                        principalColumn: "AppraisalGoalObjectiveCode",
                        onDelete: ReferentialAction.Restrict);
                    // Detail rows reference Evaluations directly, not through their objective, so
                    // each row must name an evaluation that exists.
                    table.ForeignKey(
                        name: "FK_AppraisalGoalObjectiveDetails_Evaluations_EvaluationCode",
                        column: x => x.EvaluationCode,
                        principalSchema: "PMS",
                        principalTable: "Evaluations",
                        principalColumn: "EvaluationCode",
                        onDelete: ReferentialAction.Restrict);
                    // A measure tool that is in use by any detail row cannot be deleted.
                    table.ForeignKey(
                        name: "FK_AppraisalGoalObjectiveDetails_MeasureTools_MeasureToolCode",
                        column: x => x.MeasureToolCode,
                        principalSchema: "PMS",
                        principalTable: "MeasureTools",
                        principalColumn: "MeasureToolCode",
                        onDelete: ReferentialAction.Restrict);
                });

            // Third level: KPI rows under an objective detail, each with a KPI element, a measure
            // tool, a weight and a target. No check constraint covers Weight or Target, so totals
            // or ranges across a detail's KPIs are not enforced by the database.
            migrationBuilder.CreateTable(
                name: "AppraisalGoalObjectiveKPIs",
                schema: "PMS",
                columns: table => new
                {
                    AppraisalGoalObjectiveKPICode = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    AppraisalGoalObjectiveDetailCode = table.Column<int>(type: "int", nullable: false),
                    KPIElementCode = table.Column<int>(type: "int", nullable: false),
                    MeasureToolCode = table.Column<int>(type: "int", nullable: false),
                    Weight = table.Column<float>(type: "real", nullable: false),
                    Target = table.Column<float>(type: "real", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_AppraisalGoalObjectiveKPIs", x => x.AppraisalGoalObjectiveKPICode);
                    // Ties each KPI row to its objective detail. Together with the restriction at
                    // the level above, it forces deletes to go bottom-up: KPIs first, then
                    // details, then objectives.
                    table.ForeignKey(
                        name: "FK_AppraisalGoalObjectiveKPIs_AppraisalGoalObjectiveDetails_AppraisalGoalObjectiveDetailCode",
                        column: x => x.AppraisalGoalObjectiveDetailCode,
                        principalSchema: "PMS",
                        principalTable: "AppraisalGoalObjectiveDetails",
                        principalColumn: "AppraisalGoalObjectiveDetailCode",
                        onDelete: ReferentialAction.Restrict);
                    // A KPI element referenced by any KPI row cannot be deleted.
                    table.ForeignKey(
                        name: "FK_AppraisalGoalObjectiveKPIs_KPIElements_KPIElementCode",
                        column: x => x.KPIElementCode,
                        principalSchema: "PMS",
                        principalTable: "KPIElements",
                        principalColumn: "KPIElementCode",
                        onDelete: ReferentialAction.Restrict);
                    // MeasureToolCode here is separate from the one on the parent detail row, and
                    // nothing in the schema requires the two to match.
                    table.ForeignKey(
                        name: "FK_AppraisalGoalObjectiveKPIs_MeasureTools_MeasureToolCode",
                        column: x => x.MeasureToolCode,
                        principalSchema: "PMS",
                        principalTable: "MeasureTools",
                        principalColumn: "MeasureToolCode",
                        onDelete: ReferentialAction.Restrict);
                });

            // SQL Server does not index foreign key columns by itself, so each one is indexed
            // explicitly. These indexes speed up joins and the lookups that Restrict performs when
            // a principal row is deleted. This index exists before the foreign key added at the
            // end of Up.
            migrationBuilder.CreateIndex(
                name: "IX_AppraisalGoalSettingDetails_EvaluationCode",
                schema: "PMS",
                table: "AppraisalGoalSettingDetails",
                column: "EvaluationCode");

            // Supports fetching all detail rows of one objective, and the check made when an
            // objective is deleted.
            migrationBuilder.CreateIndex(
                name: "IX_AppraisalGoalObjectiveDetails_AppraisalGoalObjectiveCode",
                schema: "PMS",
                table: "AppraisalGoalObjectiveDetails",
                column: "AppraisalGoalObjectiveCode");

            migrationBuilder.CreateIndex(
                name: "IX_AppraisalGoalObjectiveDetails_EvaluationCode",
                schema: "PMS",
                table: "AppraisalGoalObjectiveDetails",
                column: "EvaluationCode");

            migrationBuilder.CreateIndex(
                name: "IX_AppraisalGoalObjectiveDetails_MeasureToolCode",
                schema: "PMS",
                table: "AppraisalGoalObjectiveDetails",
                column: "MeasureToolCode");

            // Supports fetching all KPIs of one objective detail.
            migrationBuilder.CreateIndex(
                name: "IX_AppraisalGoalObjectiveKPIs_AppraisalGoalObjectiveDetailCode",
                schema: "PMS",
                table: "AppraisalGoalObjectiveKPIs",
                column: "AppraisalGoalObjectiveDetailCode");

            migrationBuilder.CreateIndex(
                name: "IX_AppraisalGoalObjectiveKPIs_KPIElementCode",
                schema: "PMS",
                table: "AppraisalGoalObjectiveKPIs",
                column: "KPIElementCode");

            migrationBuilder.CreateIndex(
                name: "IX_AppraisalGoalObjectiveKPIs_MeasureToolCode",
                schema: "PMS",
                table: "AppraisalGoalObjectiveKPIs",
                column: "MeasureToolCode");

            // Supports listing the objectives of one goal setting detail, and the Restrict check
            // on its delete.
            migrationBuilder.CreateIndex(
                name: "IX_AppraisalGoalObjectives_AppraisalGoalSettingDetailCode",
                schema: "PMS",
                table: "AppraisalGoalObjectives",
                column: "AppraisalGoalSettingDetailCode");

            // This foreign key is added last, after the column and its index exist. It checks
            // every existing row, including those updated above, so it fails if any
            // EvaluationCode has no match in Evaluations.
            migrationBuilder.AddForeignKey(
                name: "FK_AppraisalGoalSettingDetails_Evaluations_EvaluationCode",
                schema: "PMS",
                table: "AppraisalGoalSettingDetails",
                column: "EvaluationCode",
                principalSchema: "PMS",
                principalTable: "Evaluations",
                principalColumn: "EvaluationCode",
                onDelete: ReferentialAction.Restrict);
        }
    }
}
