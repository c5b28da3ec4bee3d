/*
 * Replaces the Survey.SurveyQuestionAnswer table with a new Survey.EmployeeSurveyQuestionAnswer
 * table and re-creates eight foreign keys on the survey tables with Restrict delete behaviour. EF
 * Core runs Up when this migration is applied and Down when it is reverted. Up drops the eight
 * constraints, drops the old table, builds the new one with its keys and indexes, then adds the
 * constraints back under the same names. Down drops the new table and builds
 * QuestionTemplateSurveyAnswer and SurveyQuestionAnswer with Cascade keys, and it does not touch
 * the eight re-added constraints. Both directions drop a table, so the rows in it are discarded
 * rather than copied.
 */
#nullable disable

using System;
using Microsoft.EntityFrameworkCore.Migrations;

#pragma warning disable CA1814

namespace Migrations.AdditionalHR.Migrations
{
    /// <inheritdoc />
    public partial class EmployeeSurveyQuestionAnswerRenameTable : Migration
    {
        /// <summary>
        /// The parameterless constructor does no work; all schema changes happen in Up and Down.
        /// </summary>
        public EmployeeSurveyQuestionAnswerRenameTable()
        {
        }

        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The first two drops remove both EmployeeSurvey constraints, which reference
            // Employees and Survey. Each one is added back near the end of Up under the same name.
            migrationBuilder.DropForeignKey(
                name: "FK_EmployeeSurvey_Employees_EmployeeCode",
                schema: "Survey",
                table: "EmployeeSurvey");

            migrationBuilder.DropForeignKey(
                name: "FK_EmployeeSurvey_Survey_SurveyCode",
                schema: "Survey",
                table: "EmployeeSurvey");

            migrationBuilder.DropForeignKey(
                name: "FK_Survey_EmployeeRuleFilter_EmployeeRuleFilterId",
                schema: "Survey",
                table: "Survey");

            migrationBuilder.DropForeignKey(
                name: "FK_Survey_SurveyType_SurveyTypeCode",
                schema: "Survey",
                table: "Survey");

            // SurveyQuestion and SurveyTypeCategory lose their constraints here too. While Up
            // runs, none of these eight links is enforced until the matching AddForeignKey at the
            // end.
            migrationBuilder.DropForeignKey(
                name: "FK_SurveyQuestion_Rec_QuestionTemplate_QuestionTemplateCode",
                schema: "Survey",
                table: "SurveyQuestion");

            migrationBuilder.DropForeignKey(
                name: "FK_SurveyQuestion_Survey_SurveyCode",
                schema: "Survey",
                table: "SurveyQuestion");

            migrationBuilder.DropForeignKey(
                name: "FK_SurveyTypeCategory_SurveyCategory_SurveyCategoryCode",
                schema: "Survey",
                table: "SurveyTypeCategory");

            migrationBuilder.DropForeignKey(
                name: "FK_SurveyTypeCategory_SurveyType_SurveyTypeCode",
                schema: "Survey",
                table: "SurveyTypeCategory");

            // Dropping the table deletes every stored row with it, so existing answers do not
            // carry over and the new table starts empty.
            migrationBuilder.DropTable(
                name: "SurveyQuestionAnswer",
                schema: "Survey");

            // AnswerText is non-null and capped at 1000 characters, so an insert must supply text
            // and SQL Server rejects longer values. AnswerGrade, IsTrue, ModificationDate and
            // ModifiedBy may be left null.
            migrationBuilder.CreateTable(
                name: "EmployeeSurveyQuestionAnswer",
                schema: "Survey",
                columns: table => new
                {
                    EmployeeSurveyQuestionAnswerCode = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    QuestionTemplateCode = table.Column<int>(type: "int", nullable: false),
                    SurveyCode = table.Column<int>(type: "int", nullable: false),
                    AnswerGrade = table.Column<int>(type: "int", nullable: true),
                    AnswerText = table.Column<string>(type: "nvarchar(1000)", maxLength: 1000, nullable: false),
                    IsTrue = table.Column<bool>(type: "bit", nullable: true),
                    CreatedBy = table.Column<int>(type: "int", nullable: false),
                    CreationDate = table.Column<DateTime>(type: "datetime", nullable: false),
                    ModificationDate = table.Column<DateTime>(type: "datetime", nullable: true),
                    ModifiedBy = table.Column<int>(type: "int", nullable: true)
                },
                constraints: table =>
                {
                    // The identity annotation "1, 1" means seed 1 and increment 1, so the first
                    // inserted row gets key 1, the next gets 2, and so on.
                    table.PrimaryKey("PK_EmployeeSurveyQuestionAnswer", x => x.EmployeeSurveyQuestionAnswerCode);
                    // Rec_QuestionTemplate is named without a principal schema, so it resolves to
                    // the default schema rather than Survey. Restrict makes deleting a question
                    // template fail while any answer still points at it.
                    table.ForeignKey(
                        name: "FK_EmployeeSurveyQuestionAnswer_Rec_QuestionTemplate_QuestionTemplateCode",
                        column: x => x.QuestionTemplateCode,
                        principalTable: "Rec_QuestionTemplate",
                        principalColumn: "QuestionTemplateCode",
                        onDelete: ReferentialAction.Restrict);
                    // Restrict here means a Survey row cannot be deleted until all of its answers
                    // are removed first. The answers are not deleted automatically.
                    table.ForeignKey(
                        name: "FK_EmployeeSurveyQuestionAnswer_Survey_SurveyCode",
                        column: x => x.SurveyCode,
                        principalSchema: "Survey",
                        principalTable: "Survey",
                        principalColumn: "SurveyCode",
                        onDelete: ReferentialAction.Restrict);
                });

            // SQL Server does not index foreign key columns on its own. These two indexes serve
            // lookups by question template or survey and the checks run when a parent row is
            // deleted.
            migrationBuilder.CreateIndex(
                name: "IX_EmployeeSurveyQuestionAnswer_QuestionTemplateCode",
                schema: "Survey",
                table: "EmployeeSurveyQuestionAnswer",
                column: "QuestionTemplateCode");

            migrationBuilder.CreateIndex(
                name: "IX_EmployeeSurveyQuestionAnswer_SurveyCode",
                schema: "Survey",
                table: "EmployeeSurveyQuestionAnswer",
                column: "SurveyCode");

            // Re-adding starts only after the new table exists. Every constraint from here to the
            // end of Up uses ReferentialAction.Restrict, so no parent delete cascades into
            // EmployeeSurvey, Survey, SurveyQuestion or SurveyTypeCategory.
            migrationBuilder.AddForeignKey(
                name: "FK_EmployeeSurvey_Employees_EmployeeCode",
                schema: "Survey",
                table: "EmployeeSurvey",
                column: "EmployeeCode",
                principalTable: "Employees",
                principalColumn: "EmployeeCode",
                onDelete: ReferentialAction.Restrict);

            migrationBuilder.AddForeignKey(
                name: "FK_EmployeeSurvey_Survey_SurveyCode",
                schema: "Survey",
                table: "EmployeeSurvey",
                column: "SurveyCode",
                principalSchema: "Survey",
                principalTable: "Survey",
                principalColumn: "SurveyCode",
                onDelete: ReferentialAction.Restrict);

            // EmployeeRuleFilter, like Employees and Rec_QuestionTemplate, is referenced without a
            // principal schema. Only the tables inside Survey carry principalSchema "Survey".
            migrationBuilder.AddForeignKey(
                name: "FK_Survey_EmployeeRuleFilter_EmployeeRuleFilterId",
                schema: "Survey",
                table: "Survey",
                column: "EmployeeRuleFilterId",
                principalTable: "EmployeeRuleFilter",
                principalColumn: "EmployeeRuleFilterId",
                onDelete: ReferentialAction.Restrict);

            migrationBuilder.AddForeignKey(
                name: "FK_Survey_SurveyType_SurveyTypeCode",
                schema: "Survey",
                table: "Survey",
                column: "SurveyTypeCode",
                principalSchema: "Survey",
                principalTable: "SurveyType",
                principalColumn: "SurveyTypeCode",
                onDelete: ReferentialAction.Restrict);

            // SurveyQuestion gets back its link to the question template and its link to the
            // parent survey. Both block deletion of a parent that still has questions.
            migrationBuilder.AddForeignKey(
                name: "FK_SurveyQuestion_Rec_QuestionTemplate_QuestionTemplateCode",
                schema: "Survey",
                table: "SurveyQuestion",
                column: "QuestionTemplateCode",
                principalTable: "Rec_QuestionTemplate",
                principalColumn: "QuestionTemplateCode",
                onDelete: ReferentialAction.Restrict);

            migrationBuilder.AddForeignKey(
                name: "FK_SurveyQuestion_Survey_SurveyCode",
                schema: "Survey",
                table: "SurveyQuestion",
                column: "SurveyCode",
                principalSchema: "Survey",
                principalTable: "Survey",
                principalColumn: "SurveyCode",
                onDelete: ReferentialAction.Restrict);

            // SurveyTypeCategory joins SurveyCategory and SurveyType. With Restrict on both sides,
            // a category or type that is still linked cannot be removed.
            migrationBuilder.AddForeignKey(
                name: "FK_SurveyTypeCategory_SurveyCategory_SurveyCategoryCode",
                schema: "Survey",
                table: "SurveyTypeCategory",
                column: "SurveyCategoryCode",
                principalSchema: "Survey",
                principalTable: "SurveyCategory",
                principalColumn: "SurveyCategoryCode",
                onDelete: ReferentialAction.Restrict);

            migrationBuilder.AddForeignKey(
                name: "FK_SurveyTypeCategory_SurveyType_SurveyTypeCode",
                schema: "Survey",
                table: "SurveyTypeCategory",
                column: "SurveyTypeCode",
                principalSchema: "Survey",
                principalTable: "SurveyType",
                principalColumn: "SurveyTypeCode",
                onDelete: ReferentialAction.Restrict);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // The new table and all answers stored in it are discarded first. The tables that
            // follow are built empty.
            migrationBuilder.DropTable(
                name: "EmployeeSurveyQuestionAnswer",
                schema: "Survey");

            // QuestionTemplateSurveyAnswer uses its own column set, such as AnswerVariationCode
            // and EnteredByEmployeeCode. IsComment is a non-null int, so every insert must provide
            // a value for it.
            migrationBuilder.CreateTable(
                name: "QuestionTemplateSurveyAnswer",
                schema: "Survey",
                columns: table => new
                {
                    QuestionTemplateSurveyAnswerCode = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    QuestionTemplateCode = table.Column<int>(type: "int", nullable: false),
                    SurveyCode = table.Column<int>(type: "int", nullable: false),
                    AnswerVariationCode = table.Column<int>(type: "int", nullable: true),
                    AnswerText = table.Column<string>(type: "nvarchar(1000)", maxLength: 1000, nullable: false),
                    IsExcelAnswer = table.Column<bool>(type: "bit", nullable: true),
                    IsComment = table.Column<int>(type: "int", nullable: false),
                    EnteredDateTimeUTC = table.Column<DateTime>(type: "datetime", nullable: false),
                    UpdatedDateTimeUTC = table.Column<DateTime>(type: "datetime", nullable: true),
                    EnteredByEmployeeCode = table.Column<int>(type: "int", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_QuestionTemplateSurveyAnswer", x => x.QuestionTemplateSurveyAnswerCode);
                    // Unlike Up, these keys use Cascade, so deleting a question template or a
                    // survey also deletes its answer rows in this table.
                    table.ForeignKey(
                        name: "FK_QuestionTemplateSurveyAnswer_Rec_QuestionTemplate_QuestionTemplateCode",
                        column: x => x.QuestionTemplateCode,
                        principalTable: "Rec_QuestionTemplate",
                        principalColumn: "QuestionTemplateCode",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_QuestionTemplateSurveyAnswer_Survey_SurveyCode",
                        column: x => x.SurveyCode,
                        principalSchema: "Survey",
                        principalTable: "Survey",
                        principalColumn: "SurveyCode",
                        onDelete: ReferentialAction.Cascade);
                });

            // The recreated SurveyQuestionAnswer holds only an identity key plus the survey and
            // employee codes. Both codes are required and both foreign keys cascade on delete.
            migrationBuilder.CreateTable(
                name: "SurveyQuestionAnswer",
                schema: "Survey",
                columns: table => new
                {
                    SurveyQuestionAnswerCode = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    SurveyCode = table.Column<int>(type: "int", nullable: false),
                    EmployeeCode = table.Column<int>(type: "int", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_SurveyQuestionAnswer", x => x.SurveyQuestionAnswerCode);
                    // Employees is referenced without a schema, the same way as in Up. Deleting an
                    // employee removes that employee's rows here.
                    table.ForeignKey(
                        name: "FK_SurveyQuestionAnswer_Employees_EmployeeCode",
                        column: x => x.EmployeeCode,
                        principalTable: "Employees",
                        principalColumn: "EmployeeCode",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_SurveyQuestionAnswer_Survey_SurveyCode",
                        column: x => x.SurveyCode,
                        principalSchema: "Survey",
                        principalTable: "Survey",
                        principalColumn: "SurveyCode",
                        onDelete: ReferentialAction.Cascade);
                });

            // These indexes cover the foreign key columns of QuestionTemplateSurveyAnswer, in the
            // same way as the two indexes created in Up for the new table.
            migrationBuilder.CreateIndex(
                name: "IX_QuestionTemplateSurveyAnswer_QuestionTemplateCode",
                schema: "Survey",
                table: "QuestionTemplateSurveyAnswer",
                column: "QuestionTemplateCode");

            migrationBuilder.CreateIndex(
                name: "IX_QuestionTemplateSurveyAnswer_SurveyCode",
                schema: "Survey",
                table: "QuestionTemplateSurveyAnswer",
                column: "SurveyCode");

            // EmployeeCode and SurveyCode on SurveyQuestionAnswer are indexed so that lookups and
            // cascade deletes from Employees or Survey do not scan the whole table.
            migrationBuilder.CreateIndex(
                name: "IX_SurveyQuestionAnswer_EmployeeCode",
                schema: "Survey",
                table: "SurveyQuestionAnswer",
                column: "EmployeeCode");

            migrationBuilder.CreateIndex(
                name: "IX_SurveyQuestionAnswer_SurveyCode",
                schema: "Survey",
                table: "SurveyQuestionAnswer",
                column: "SurveyCode");
        }
    }
}
