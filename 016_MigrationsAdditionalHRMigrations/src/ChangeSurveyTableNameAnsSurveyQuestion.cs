/*
 * Replaces the Survey schema's SurveyQuestionAnswer and Survey tables with SurveyEmployee and
 * SurveyEmployeeQuestionAnswer. Up drops the answer table before the survey table. It then creates
 * SurveyEmployee before the answer table whose key points at it, and finally indexes each foreign
 * key column. The drops discard the old rows and nothing copies them, so both new tables start
 * empty. Every new foreign key cascades on delete.
 */
using System;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Migrations.AdditionalHR.Migrations
{
    /// <inheritdoc />
    public partial class ChangeSurveyTableNameAnsSurveyQuestion : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The answer table is dropped ahead of Survey; reversing the two would fail if answers
            // still held a key into Survey.
            migrationBuilder.DropTable(
                name: "SurveyQuestionAnswer",
                schema: "Survey");

            migrationBuilder.DropTable(
                name: "Survey",
                schema: "Survey");

            // SurveyCode is an identity starting at 1 and stepping by 1, so inserts leave it out:
            // the first row gets 1, the next gets 2. This table must exist before the answer
            // table, whose foreign key targets it.
            migrationBuilder.CreateTable(
                name: "SurveyEmployee",
                schema: "Survey",
                columns: table => new
                {
                    SurveyCode = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    EmployeeCode = table.Column<int>(type: "int", nullable: false),
                    SurveyTypeCode = table.Column<int>(type: "int", nullable: false),
                    CreatedBy = table.Column<int>(type: "int", nullable: false),
                    CreationDate = table.Column<DateTime>(type: "datetime", nullable: false),
                    ModificationDate = table.Column<DateTime>(type: "datetime", nullable: true),
                    ModifiedBy = table.Column<int>(type: "int", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_SurveyEmployee", x => x.SurveyCode);
                    // No principalSchema is given, unlike the Survey tables, so Employees resolves
                    // in the default schema. Deleting an employee deletes its SurveyEmployee rows
                    // and, through the answer table's key, their answers.
                    table.ForeignKey(
                        name: "FK_SurveyEmployee_Employees_EmployeeCode",
                        column: x => x.EmployeeCode,
                        principalTable: "Employees",
                        principalColumn: "EmployeeCode",
                        onDelete: ReferentialAction.Cascade);
                    // Deleting a SurveyType row likewise removes every survey of that type.
                    table.ForeignKey(
                        name: "FK_SurveyEmployee_SurveyType_SurveyTypeCode",
                        column: x => x.SurveyTypeCode,
                        principalSchema: "Survey",
                        principalTable: "SurveyType",
                        principalColumn: "SurveyTypeCode",
                        onDelete: ReferentialAction.Cascade);
                });

            // Ansewer is required text of at most 500 characters, while AnswerGrade and IsTrue are
            // nullable, so an answer can carry a grade, a true/false flag, or neither.
            migrationBuilder.CreateTable(
                name: "SurveyEmployeeQuestionAnswer",
                schema: "Survey",
                columns: table => new
                {
                    SurveyQuestionAnswerCode = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    QuestionTemplateCode = table.Column<int>(type: "int", nullable: false),
                    SurveyCategoryCode = table.Column<int>(type: "int", nullable: false),
                    SurveyCode = table.Column<int>(type: "int", nullable: false),
                    Ansewer = table.Column<string>(type: "nvarchar(500)", maxLength: 500, nullable: false),
                    AnswerGrade = table.Column<int>(type: "int", nullable: true),
                    IsTrue = table.Column<bool>(type: "bit", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_SurveyEmployeeQuestionAnswer", x => x.SurveyQuestionAnswerCode);
                    // Rec_QuestionTemplate also lives in the default schema; removing a template
                    // removes every answer given to it.
                    table.ForeignKey(
                        name: "FK_SurveyEmployeeQuestionAnswer_Rec_QuestionTemplate_QuestionTemplateCode",
                        column: x => x.QuestionTemplateCode,
                        principalTable: "Rec_QuestionTemplate",
                        principalColumn: "QuestionTemplateCode",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_SurveyEmployeeQuestionAnswer_SurveyCategory_SurveyCategoryCode",
                        column: x => x.SurveyCategoryCode,
                        principalSchema: "Survey",
                        principalTable: "SurveyCategory",
                        principalColumn: "SurveyCategoryCode",
                        onDelete: ReferentialAction.Cascade);
                    // Links each answer to its survey by SurveyCode, the identity key created
                    // above; deleting a survey row removes its answers.
                    table.ForeignKey(
                        name: "FK_SurveyEmployeeQuestionAnswer_SurveyEmployee_SurveyCode",
                        column: x => x.SurveyCode,
                        principalSchema: "Survey",
                        principalTable: "SurveyEmployee",
                        principalColumn: "SurveyCode",
                        onDelete: ReferentialAction.Cascade);
                });

            // One non-unique index per foreign key column lets joins and cascading deletes find
            // dependent rows without scanning the whole table. The index names follow the
            // IX_Table_Column pattern.
            migrationBuilder.CreateIndex(
                name: "IX_SurveyEmployee_EmployeeCode",
                schema: "Survey",
                table: "SurveyEmployee",
                column: "EmployeeCode");

            migrationBuilder.CreateIndex(
                name: "IX_SurveyEmployee_SurveyTypeCode",
                schema: "Survey",
                table: "SurveyEmployee",
                column: "SurveyTypeCode");

            migrationBuilder.CreateIndex(
                name: "IX_SurveyEmployeeQuestionAnswer_QuestionTemplateCode",
                schema: "Survey",
                table: "SurveyEmployeeQuestionAnswer",
                column: "QuestionTemplateCode");

            migrationBuilder.CreateIndex(
                name: "IX_SurveyEmployeeQuestionAnswer_SurveyCategoryCode",
                schema: "Survey",
                table: "SurveyEmployeeQuestionAnswer",
                column: "SurveyCategoryCode");

            // The final index serves the survey-to-answers lookup and the cascade from
            // SurveyEmployee.
            migrationBuilder.CreateIndex(
                name: "IX_SurveyEmployeeQuestionAnswer_SurveyCode",
                schema: "Survey",
                table: "SurveyEmployeeQuestionAnswer",
                column: "SurveyCode");
        }
    }
}
