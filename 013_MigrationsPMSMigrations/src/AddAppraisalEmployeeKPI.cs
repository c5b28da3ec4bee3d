/*
 * Migration tied to PMSContext that changes how one existing column gets its default value and
 * then adds three new tables in the PMS schema, each hanging off the one before it: employee
 * periods, sub-evaluations under a period, and KPI rows under a sub-evaluation. The tables are
 * created parent first, because each child's foreign key can only be declared once its principal
 * table exists. Every new foreign key uses Restrict, so a parent row that still has children
 * cannot be deleted and nothing cascades. The indexes on the foreign key columns are added at the
 * end, once all three tables exist.
 */
using System;
using DAL.PMS.ApplicationContext;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

#pragma warning disable CA1814, CS8981

namespace Migrations.PMS.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(PMSContext))]
    [Migration("20241216103556_AddAppraisalEmployeeKPI")]
    public partial class AddAppraisalEmployeeKPI : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The fixed literal default is replaced with the SQL Server GETDATE() expression, so
            // an insert that omits CreationDate gets the time of that insert rather than one
            // constant value. The column stays a non-null datetime; only its default changes.
            migrationBuilder.AlterColumn<DateTime>(
                name: "CreationDate",
                schema: "PMS",
                table: "AppraisalGoalObjectiveDetails",
                type: "datetime",
                nullable: false,
                defaultValueSql: "GETDATE()",
                oldClrType: typeof(DateTime),
                oldType: "datetime",
                oldDefaultValue: new DateTime(2024, 12, 3, 15, 55, 56, 686, DateTimeKind.Local).AddTicks(9032));

            // This is the root of the new chain. Its identity key starts at 1 and grows by 1.
            // CreationDate has no default here, so every insert must supply it. ModifiedBy and
            // ModificationDate are nullable and can stay empty until a row is changed.
            migrationBuilder.CreateTable(
                name: "AppraisalEmployeeperiods",
                schema: "PMS",
                columns: table => new
                {
                    AppraisalEmployeeperiodCode = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    AppraisalperiodCode = table.Column<int>(type: "int", nullable: false),
                    AppraisalSettingCode = table.Column<int>(type: "int", nullable: false),
                    EmployeeCode = table.Column<int>(type: "int", nullable: false),
                    CreationDate = table.Column<DateTime>(type: "datetime", nullable: false),
                    ModifiedBy = table.Column<int>(type: "int", nullable: true),
                    ModificationDate = table.Column<DateTime>(type: "datetime", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_AppraisalEmployeeperiods", x => x.AppraisalEmployeeperiodCode);
                    // The local column AppraisalperiodCode points at
                    // AppraisalSettingPeriods.AppraisalSettingPeriodCode. The names differ, so
                    // joins must use this pairing. Restrict blocks deleting a setting period that
                    // any employee period still references.
                    table.ForeignKey(
                        name: "FK_AppraisalEmployeeperiods_AppraisalSettingPeriods_AppraisalperiodCode",
                        column: x => x.AppraisalperiodCode,
                        principalSchema: "PMS",
                        principalTable: "AppraisalSettingPeriods",
                        principalColumn: "AppraisalSettingPeriodCode",
                        onDelete: ReferentialAction.Restrict);
                    // An insert needs both a valid setting period and a valid AppraisalSettings
                    // row, because both foreign keys are non-null.
                    table.ForeignKey(
                        name: "FK_AppraisalEmployeeperiods_AppraisalSettings_AppraisalSettingCode",
                        column: x => x.AppraisalSettingCode,
                        principalSchema: "PMS",
                        principalTable: "AppraisalSettings",
                        principalColumn: "AppraisalSettingCode",
                        onDelete: ReferentialAction.Restrict);
                });

            // This table must be created after AppraisalEmployeeperiods, because its foreign key
            // targets that table. Swapping the order would make the migration fail.
            // PredictedEvaluation is a non-null nvarchar(max), so a string must always be
            // supplied, though an empty one is accepted.
            migrationBuilder.CreateTable(
                name: "AppraisalEmployeeSubEvaluations",
                schema: "PMS",
                columns: table => new
                {
                    AppraisalEmployeeSubEvaluationCode = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    AppraisalEmployeeperiodCode = table.Column<int>(type: "int", nullable: false),
                    SubEvaluationCode = table.Column<int>(type: "int", nullable: false),
                    CompletenessType = table.Column<int>(type: "int", nullable: false),
                    PredictedEvaluation = table.Column<string>(type: "nvarchar(max)", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_AppraisalEmployeeSubEvaluations", x => x.AppraisalEmployeeSubEvaluationCode);
                    // With Restrict, a period row cannot be removed while any sub-evaluation row
                    // still points at it. Its children have to be deleted first.
                    table.ForeignKey(
                        name: "FK_AppraisalEmployeeSubEvaluations_AppraisalEmployeeperiods_AppraisalEmployeeperiodCode",
                        column: x => x.AppraisalEmployeeperiodCode,
                        principalSchema: "PMS",
                        principalTable: "AppraisalEmployeeperiods",
                        principalColumn: "AppraisalEmployeeperiodCode",
                        onDelete: ReferentialAction.Restrict);
                    table.ForeignKey(
                        name: "FK_AppraisalEmployeeSubEvaluations_SubEvaluations_SubEvaluationCode",
                        column: x => x.SubEvaluationCode,
                        principalSchema: "PMS",
                        principalTable: "SubEvaluations",
                        principalColumn: "SubEvaluationCode",
                        onDelete: ReferentialAction.Restrict);
                });

            // This is the third level of the chain. The four score columns are SQL real, which is
            // single precision. Three of them are non-null, and PredictedComment is the only
            // nullable one.
            migrationBuilder.CreateTable(
                name: "AppraisalEmployeeKPIs",
                schema: "PMS",
                columns: table => new
                {
                    AppraisalEmployeeKPICode = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    AppraisalEmployeeSubEvaluationCode = table.Column<int>(type: "int", nullable: false),
                    KPIElementCode = table.Column<int>(type: "int", nullable: false),
                    CompletenessType = table.Column<int>(type: "int", nullable: false),
                    EvaluatorScore = table.Column<float>(type: "real", nullable: false),
                    AssessingScore = table.Column<float>(type: "real", nullable: false),
                    PredictedScore = table.Column<float>(type: "real", nullable: false),
                    PredictedComment = table.Column<float>(type: "real", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_AppraisalEmployeeKPIs", x => x.AppraisalEmployeeKPICode);
                    // Because Restrict is used at every level, removing a period means deleting
                    // its KPI rows first, then its sub-evaluations, and only then the period
                    // itself.
                    table.ForeignKey(
                        name: "FK_AppraisalEmployeeKPIs_AppraisalEmployeeSubEvaluations_AppraisalEmployeeSubEvaluationCode",
                        column: x => x.AppraisalEmployeeSubEvaluationCode,
                        principalSchema: "PMS",
                        principalTable: "AppraisalEmployeeSubEvaluations",
                        principalColumn: "AppraisalEmployeeSubEvaluationCode",
                        onDelete: ReferentialAction.Restrict);
                    // KPIElements must already exist in the PMS schema, or creating this
                    // constraint fails.
                    table.ForeignKey(
                        name: "FK_AppraisalEmployeeKPIs_KPIElements_KPIElementCode",
                        column: x => x.KPIElementCode,
                        principalSchema: "PMS",
                        principalTable: "KPIElements",
                        principalColumn: "KPIElementCode",
                        onDelete: ReferentialAction.Restrict);
                });

            // SQL Server does not create indexes for foreign key columns on its own. These
            // non-unique indexes speed up lookups of child rows by parent, and the Restrict checks
            // run when a parent is deleted. Many KPI rows per sub-evaluation remain allowed.
            migrationBuilder.CreateIndex(
                name: "IX_AppraisalEmployeeKPIs_AppraisalEmployeeSubEvaluationCode",
                schema: "PMS",
                table: "AppraisalEmployeeKPIs",
                column: "AppraisalEmployeeSubEvaluationCode");

            migrationBuilder.CreateIndex(
                name: "IX_AppraisalEmployeeKPIs_KPIElementCode",
                schema: "PMS",
                table: "AppraisalEmployeeKPIs",
                column: "KPIElementCode");

            // Each foreign key column of the employee periods table gets its own single-column
            // index, rather than one composite index.
            migrationBuilder.CreateIndex(
                name: "IX_AppraisalEmployeeperiods_AppraisalperiodCode",
                schema: "PMS",
                table: "AppraisalEmployeeperiods",
                column: "AppraisalperiodCode");

            migrationBuilder.CreateIndex(
                name: "IX_AppraisalEmployeeperiods_AppraisalSettingCode",
                schema: "PMS",
                table: "AppraisalEmployeeperiods",
                column: "AppraisalSettingCode");

            // These indexes support finding a period's sub-evaluations, and they support the check
            // that blocks deleting a period while sub-evaluations still reference it.
            migrationBuilder.CreateIndex(
                name: "IX_AppraisalEmployeeSubEvaluations_AppraisalEmployeeperiodCode",
                schema: "PMS",
                table: "AppraisalEmployeeSubEvaluations",
                column: "AppraisalEmployeeperiodCode");

            // This last index covers lookups and delete checks against SubEvaluations, which
            // completes one index per new foreign key.
            migrationBuilder.CreateIndex(
                name: "IX_AppraisalEmployeeSubEvaluations_SubEvaluationCode",
                schema: "PMS",
                table: "AppraisalEmployeeSubEvaluations",
                column: "SubEvaluationCode");
        }
    }
}
