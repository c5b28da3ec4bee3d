/*
 * Creates three tables in the PMS schema that store competency scores at three nested levels. A
 * CompetencyTypeEvaluations row points at an appraisal sub-evaluation. A CompetencyEvaluations row
 * points at a CompetencyTypeEvaluations row, and a CompetencyElementEvaluations row points at a
 * CompetencyEvaluations row. The tables are created parent first because adding a foreign key
 * needs its principal table to exist already. Every foreign key uses Restrict, so no referenced
 * row can be deleted while children still point at it. Once all three tables exist, one index is
 * added for each foreign-key column.
 */
#pragma warning disable CA1814 // Prefer jagged arrays over multidimensional

using System;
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
            // Top of the chain: each of its foreign keys targets a table not created here, so
            // those tables must already exist in PMS. The identity annotation "1, 1" makes SQL
            // Server generate CompetencyTypeEvaluationCode, starting at 1 and stepping by 1, so
            // inserts must not supply it. Every other column is non-nullable and has no default
            // here.
            migrationBuilder.CreateTable(
                name: "CompetencyTypeEvaluations",
                schema: "PMS",
                columns: table => new
                {
                    CompetencyTypeEvaluationCode = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    RouleCode = table.Column<int>(type: "int", nullable: false),
                    AppraisalEmployeeSubEvaluationCode = table.Column<int>(type: "int", nullable: false),
                    CompetencySettingCode = table.Column<int>(type: "int", nullable: false),
                    CompetencyTypeCode = table.Column<int>(type: "int", nullable: false),
                    Weight = table.Column<float>(type: "real", nullable: false),
                    IsDeleted = table.Column<int>(type: "int", nullable: false),
                    CreationDateTime = table.Column<DateTime>(type: "datetime", nullable: false)
                },
                constraints: table =>
                {
                    // The generated identity column is the key that CompetencyEvaluations refers
                    // to.
                    table.PrimaryKey("PK_CompetencyTypeEvaluations", x => x.CompetencyTypeEvaluationCode);
                    // Restrict means deleting an AppraisalEmployeeSubEvaluations row fails while
                    // any row here still references it. Nothing cascades.
                    table.ForeignKey(
                        name: "FK_CompetencyTypeEvaluations_AppraisalEmployeeSubEvaluations_AppraisalEmployeeSubEvaluationCode",
                        column: x => x.AppraisalEmployeeSubEvaluationCode,
                        principalSchema: "PMS",
                        principalTable: "AppraisalEmployeeSubEvaluations",
                        principalColumn: "AppraisalEmployeeSubEvaluationCode",
                        onDelete: ReferentialAction.Restrict);
                    // The local column RouleCode is bound to CompetencyRules.CompetencyRuleCode,
                    // so queries joining these tables must match the two differently named
                    // columns.
                    table.ForeignKey(
                        name: "FK_CompetencyTypeEvaluations_CompetencyRules_RouleCode",
                        column: x => x.RouleCode,
                        principalSchema: "PMS",
                        principalTable: "CompetencyRules",
                        principalColumn: "CompetencyRuleCode",
                        onDelete: ReferentialAction.Restrict);
                    // Ties each type evaluation to a CompetencySettings row; deleting that setting
                    // is blocked while it is referenced.
                    table.ForeignKey(
                        name: "FK_CompetencyTypeEvaluations_CompetencySettings_CompetencySettingCode",
                        column: x => x.CompetencySettingCode,
                        principalSchema: "PMS",
                        principalTable: "CompetencySettings",
                        principalColumn: "CompetencySettingCode",
                        onDelete: ReferentialAction.Restrict);
                    // Ties each type evaluation to a CompetencyTypes row, also with deletes
                    // blocked.
                    table.ForeignKey(
                        name: "FK_CompetencyTypeEvaluations_CompetencyTypes_CompetencyTypeCode",
                        column: x => x.CompetencyTypeCode,
                        principalSchema: "PMS",
                        principalTable: "CompetencyTypes",
                        principalColumn: "CompetencyTypeCode",
                        onDelete: ReferentialAction.Restrict);
                });

            // Must come after CompetencyTypeEvaluations because one of its foreign keys targets
            // that table; reversing the order makes the constraint fail. Unlike the other two
            // tables it has no CreationDateTime column.
            migrationBuilder.CreateTable(
                name: "CompetencyEvaluations",
                schema: "PMS",
                columns: table => new
                {
                    CompetencyEvaluationCode = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    CompetencyTypeEvaluationCode = table.Column<int>(type: "int", nullable: false),
                    CompetencyTypeSettingCode = table.Column<int>(type: "int", nullable: false),
                    CompetencyCode = table.Column<int>(type: "int", nullable: false),
                    Weight = table.Column<float>(type: "real", nullable: false)
                },
                constraints: table =>
                {
                    // Primary key on the identity column, which CompetencyElementEvaluations
                    // references in turn.
                    table.PrimaryKey("PK_CompetencyEvaluations", x => x.CompetencyEvaluationCode);
                    // Deleting a Competencies row is refused while any evaluation here uses it.
                    table.ForeignKey(
                        name: "FK_CompetencyEvaluations_Competencies_CompetencyCode",
                        column: x => x.CompetencyCode,
                        principalSchema: "PMS",
                        principalTable: "Competencies",
                        principalColumn: "CompetencyCode",
                        onDelete: ReferentialAction.Restrict);
                    // Links to the parent level. Because of Restrict, removing a
                    // CompetencyTypeEvaluations row first needs its CompetencyEvaluations children
                    // removed, and those need their element rows removed. Deletes therefore run
                    // from element to competency to type.
                    table.ForeignKey(
                        name: "FK_CompetencyEvaluations_CompetencyTypeEvaluations_CompetencyTypeEvaluationCode",
                        column: x => x.CompetencyTypeEvaluationCode,
                        principalSchema: "PMS",
                        principalTable: "CompetencyTypeEvaluations",
                        principalColumn: "CompetencyTypeEvaluationCode",
                        onDelete: ReferentialAction.Restrict);
                    // The principal here is CompetencyTypeSettings, a different table from the
                    // CompetencySettings used by the parent level.
                    table.ForeignKey(
                        name: "FK_CompetencyEvaluations_CompetencyTypeSettings_CompetencyTypeSettingCode",
                        column: x => x.CompetencyTypeSettingCode,
                        principalSchema: "PMS",
                        principalTable: "CompetencyTypeSettings",
                        principalColumn: "CompetencyTypeSettingCode",
                        onDelete: ReferentialAction.Restrict);
                });

            // Created last since its foreign key targets CompetencyEvaluations. Description is
            // nvarchar(500) and non-nullable, so null or text over 500 characters is rejected,
            // while an empty string is accepted.
            migrationBuilder.CreateTable(
                name: "CompetencyElementEvaluations",
                schema: "PMS",
                columns: table => new
                {
                    CompetencyElementEvaluationCode = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    CompetencyEvaluationCode = table.Column<int>(type: "int", nullable: false),
                    CompetencyElementCode = table.Column<int>(type: "int", nullable: false),
                    Weight = table.Column<float>(type: "real", nullable: false),
                    Description = table.Column<string>(type: "nvarchar(500)", maxLength: 500, nullable: false),
                    Degree = table.Column<int>(type: "int", nullable: false),
                    CreationDateTime = table.Column<DateTime>(type: "datetime", nullable: false)
                },
                constraints: table =>
                {
                    // Primary key on the generated identity column; nothing in this migration
                    // references this table.
                    table.PrimaryKey("PK_CompetencyElementEvaluations", x => x.CompetencyElementEvaluationCode);
                    // Deleting a CompetencyElements row fails while an element evaluation still
                    // uses it.
                    table.ForeignKey(
                        name: "FK_CompetencyElementEvaluations_CompetencyElements_CompetencyElementCode",
                        column: x => x.CompetencyElementCode,
                        principalSchema: "PMS",
                        principalTable: "CompetencyElements",
                        principalColumn: "CompetencyElementCode",
                        onDelete: ReferentialAction.Restrict);
                    // Lowest link of the chain; these rows must be removed before their
                    // CompetencyEvaluations parent can be.
                    table.ForeignKey(
                        name: "FK_CompetencyElementEvaluations_CompetencyEvaluations_CompetencyEvaluationCode",
                        column: x => x.CompetencyEvaluationCode,
                        principalSchema: "PMS",
                        principalTable: "CompetencyEvaluations",
                        principalColumn: "CompetencyEvaluationCode",
                        onDelete: ReferentialAction.Restrict);
                });

            // SQL Server does not index foreign-key columns by itself. Each index in this block
            // speeds both the lookup of children by parent key and the reference check that
            // Restrict makes when a parent row is deleted. The indexes are built only after all
            // three tables exist.
            migrationBuilder.CreateIndex(
                name: "IX_CompetencyElementEvaluations_CompetencyElementCode",
                schema: "PMS",
                table: "CompetencyElementEvaluations",
                column: "CompetencyElementCode");

            // Lets the element rows of one competency evaluation be found without scanning the
            // table.
            migrationBuilder.CreateIndex(
                name: "IX_CompetencyElementEvaluations_CompetencyEvaluationCode",
                schema: "PMS",
                table: "CompetencyElementEvaluations",
                column: "CompetencyEvaluationCode");

            // Supports the reference check when a Competencies row is deleted.
            migrationBuilder.CreateIndex(
                name: "IX_CompetencyEvaluations_CompetencyCode",
                schema: "PMS",
                table: "CompetencyEvaluations",
                column: "CompetencyCode");

            // Supports fetching all competency evaluations under one type evaluation.
            migrationBuilder.CreateIndex(
                name: "IX_CompetencyEvaluations_CompetencyTypeEvaluationCode",
                schema: "PMS",
                table: "CompetencyEvaluations",
                column: "CompetencyTypeEvaluationCode");

            // Supports the reference check against CompetencyTypeSettings.
            migrationBuilder.CreateIndex(
                name: "IX_CompetencyEvaluations_CompetencyTypeSettingCode",
                schema: "PMS",
                table: "CompetencyEvaluations",
                column: "CompetencyTypeSettingCode");

            // Supports fetching the type evaluations of one appraisal sub-evaluation.
            migrationBuilder.CreateIndex(
                name: "IX_CompetencyTypeEvaluations_AppraisalEmployeeSubEvaluationCode",
                schema: "PMS",
                table: "CompetencyTypeEvaluations",
                column: "AppraisalEmployeeSubEvaluationCode");

            // Supports the reference check against CompetencySettings.
            migrationBuilder.CreateIndex(
                name: "IX_CompetencyTypeEvaluations_CompetencySettingCode",
                schema: "PMS",
                table: "CompetencyTypeEvaluations",
                column: "CompetencySettingCode");

            // Supports the reference check against CompetencyTypes.
            migrationBuilder.CreateIndex(
                name: "IX_CompetencyTypeEvaluations_CompetencyTypeCode",
                schema: "PMS",
                table: "CompetencyTypeEvaluations",
                column: "CompetencyTypeCode");

            // Indexes RouleCode, the column that holds CompetencyRules.CompetencyRuleCode values;
            // the index keeps the odd column name.
            migrationBuilder.CreateIndex(
                name: "IX_CompetencyTypeEvaluations_RouleCode",
                schema: "PMS",
                table: "CompetencyTypeEvaluations",
                column: "RouleCode");
        }
}
}
