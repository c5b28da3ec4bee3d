/*
 * Swaps one PMS question-link table for another: Up drops CompetencyTypeSettingQuestions and
 * creates AppraisalSettingDetailQuestions, and Down does the reverse. No rows are copied in either
 * direction, so each step leaves the newly created table empty. Both tables have the same shape:
 * an identity key, a parent-detail reference, a question template reference, an optional display
 * order, a final-appraisal flag and a company code.
 */
using DAL.PMS.ApplicationContext;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Migrations.PMS.Migrations
{
    /// <inheritdoc />
    public partial class AddAppraisalSettingDetailQuestion : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The old table is dropped before the new one is created, so any question links it
            // held are discarded rather than migrated.
            migrationBuilder.DropTable(
                name: "CompetencyTypeSettingQuestions",
                schema: "PMS");

            // The key column is an identity seeded at 1 that steps by 1. IsFinalAppraisalQuestion
            // defaults to 0 (false) in SQL when an insert omits it. DisplayOrder is the only
            // nullable column.
            migrationBuilder.CreateTable(
                name: "AppraisalSettingDetailQuestions",
                schema: "PMS",
                columns: table => new
                {
                    AppraisalSettingDetailQuestionCode = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    AppraisalSettingDetailCode = table.Column<int>(type: "int", nullable: false),
                    QuestionTemplateCode = table.Column<int>(type: "int", nullable: false),
                    DisplayOrder = table.Column<int>(type: "int", nullable: true),
                    IsFinalAppraisalQuestion = table.Column<bool>(type: "bit", nullable: false, defaultValueSql: "((0))"),
                    CompanyCode = table.Column<int>(type: "int", nullable: false)
                },
                constraints: table =>
                {
                    // Every row needs a valid parent detail and question template, because both
                    // foreign key columns are non-nullable.
                    table.PrimaryKey("PK_AppraisalSettingDetailQuestions", x => x.AppraisalSettingDetailQuestionCode);
                    // With cascade, deleting an AppraisalSettingDetails row also deletes all of
                    // its question rows.
                    table.ForeignKey(
                        name: "FK_PMS_AppraisalSettingDetailQuestions_PMS_AppraisalSettingDetails",
                        column: x => x.AppraisalSettingDetailCode,
                        principalSchema: "PMS",
                        principalTable: "AppraisalSettingDetails",
                        principalColumn: "AppraisalSettingDetailCode",
                        onDelete: ReferentialAction.Cascade);
                    // Restrict blocks deleting a Rec_QuestionTemplate row while any question row
                    // still points at it. No principalSchema is given, so the reference is to
                    // Rec_QuestionTemplate outside the explicit PMS schema.
                    table.ForeignKey(
                        name: "FK_PMS_AppraisalSettingDetailQuestions_Rec_QuestionTemplate",
                        column: x => x.QuestionTemplateCode,
                        principalTable: "Rec_QuestionTemplate",
                        principalColumn: "QuestionTemplateCode",
                        onDelete: ReferentialAction.Restrict);
                });

            // These indexes on the two foreign key columns speed up lookups by parent detail or by
            // template. They also speed up the checks that the cascade and restrict deletes run.
            migrationBuilder.CreateIndex(
                name: "IX_AppraisalSettingDetailQuestions_AppraisalSettingDetailCode",
                schema: "PMS",
                table: "AppraisalSettingDetailQuestions",
                column: "AppraisalSettingDetailCode");

            migrationBuilder.CreateIndex(
                name: "IX_AppraisalSettingDetailQuestions_QuestionTemplateCode",
                schema: "PMS",
                table: "AppraisalSettingDetailQuestions",
                column: "QuestionTemplateCode");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Down drops the new table first, which discards its rows, before restoring the old
            // one.
            migrationBuilder.DropTable(
                name: "AppraisalSettingDetailQuestions",
                schema: "PMS");

            // This rebuilds the old table with the same column types, identity settings and
            // default as the new table, but keyed to CompetencyTypeSettingDetails.
            migrationBuilder.CreateTable(
                name: "CompetencyTypeSettingQuestions",
                schema: "PMS",
                columns: table => new
                {
                    CompetencyTypeSettingQuestionCode = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    CompetencyTypeSettingDetailCode = table.Column<int>(type: "int", nullable: false),
                    QuestionTemplateCode = table.Column<int>(type: "int", nullable: false),
                    IsFinalAppraisalQuestion = table.Column<bool>(type: "bit", nullable: false, defaultValueSql: "((0))"),
                    DisplayOrder = table.Column<int>(type: "int", nullable: true),
                    CompanyCode = table.Column<int>(type: "int", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_CompetencyTypeSettingQuestions", x => x.CompetencyTypeSettingQuestionCode);
                    table.ForeignKey(
                        name: "FK_PMS_CompetencyTypeSettingQuestions_PMS_CompetencyTypeSettingDetails",
                        column: x => x.CompetencyTypeSettingDetailCode,
                        principalSchema: "PMS",
                        principalTable: "CompetencyTypeSettingDetails",
                        principalColumn: "CompetencyTypeSettingDetailCode",
                        onDelete: ReferentialAction.Cascade);
                    // As in Up, a referenced question template cannot be deleted, while deleting a
                    // parent detail cascades to its rows.
                    table.ForeignKey(
                        name: "FK_PMS_CompetencyTypeSettingQuestions_Rec_QuestionTemplate",
                        column: x => x.QuestionTemplateCode,
                        principalTable: "Rec_QuestionTemplate",
                        principalColumn: "QuestionTemplateCode",
                        onDelete: ReferentialAction.Restrict);
                });

            migrationBuilder.CreateIndex(
                name: "IX_CompetencyTypeSettingQuestions_CompetencyTypeSettingDetailCode",
                schema: "PMS",
                table: "CompetencyTypeSettingQuestions",
                column: "CompetencyTypeSettingDetailCode");

            migrationBuilder.CreateIndex(
                name: "IX_CompetencyTypeSettingQuestions_QuestionTemplateCode",
                schema: "PMS",
                table: "CompetencyTypeSettingQuestions",
                column: "QuestionTemplateCode");
        }
    }
}
