/*
 * Entity Framework Core migration that adds a SurveyQuestionAnswer table in the Survey schema,
 * linking each answer row to a survey, a survey category and a question template. Up creates the
 * table with its key and three cascading foreign keys, then indexes each foreign-key column. Down
 * removes the table. The Survey, SurveyCategory and Rec_QuestionTemplate tables must already exist
 * when Up runs.
 */
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Migrations.AdditionalHR.Migrations
{
    /// <inheritdoc />
    public partial class SurveyQuestionAnswer : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Answer text is required and capped at 500 characters. AnswerGrade and IsTrue are
            // nullable, so a row may carry neither, either or both.
            migrationBuilder.CreateTable(
                name: "SurveyQuestionAnswer",
                schema: "Survey",
                columns: table => new
                {
                    SurveyQuestionAnswerCode = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    SurveyCode = table.Column<int>(type: "int", nullable: false),
                    Ansewer = table.Column<string>(type: "nvarchar(500)", maxLength: 500, nullable: false),
                    QuestionTemplateCode = table.Column<int>(type: "int", nullable: false),
                    SurveyCategoryCode = table.Column<int>(type: "int", nullable: false),
                    AnswerGrade = table.Column<int>(type: "int", nullable: true),
                    IsTrue = table.Column<bool>(type: "bit", nullable: true)
                },
                constraints: table =>
                {
                    // The key is the identity column, which starts at 1 and steps by 1, so rows
                    // get 1, 2, 3 in insert order.
                    table.PrimaryKey("PK_SurveyQuestionAnswer", x => x.SurveyQuestionAnswerCode);
                    // No principal schema is given here, so Rec_QuestionTemplate is looked up in
                    // the default schema. Deleting a template deletes its answers.
                    table.ForeignKey(
                        name: "FK_SurveyQuestionAnswer_Rec_QuestionTemplate_QuestionTemplateCode",
                        column: x => x.QuestionTemplateCode,
                        principalTable: "Rec_QuestionTemplate",
                        principalColumn: "QuestionTemplateCode",
                        onDelete: ReferentialAction.Cascade);
                    // Deleting a survey category deletes every answer that points to it.
                    table.ForeignKey(
                        name: "FK_SurveyQuestionAnswer_SurveyCategory_SurveyCategoryCode",
                        column: x => x.SurveyCategoryCode,
                        principalSchema: "Survey",
                        principalTable: "SurveyCategory",
                        principalColumn: "SurveyCategoryCode",
                        onDelete: ReferentialAction.Cascade);
                    // Deleting a survey deletes its answers.
                    table.ForeignKey(
                        name: "FK_SurveyQuestionAnswer_Survey_SurveyCode",
                        column: x => x.SurveyCode,
                        principalSchema: "Survey",
                        principalTable: "Survey",
                        principalColumn: "SurveyCode",
                        onDelete: ReferentialAction.Cascade);
                });

            // The three indexes must follow CreateTable because they name columns of the new
            // table.
            migrationBuilder.CreateIndex(
                name: "IX_SurveyQuestionAnswer_QuestionTemplateCode",
                schema: "Survey",
                table: "SurveyQuestionAnswer",
                column: "QuestionTemplateCode");

            migrationBuilder.CreateIndex(
                name: "IX_SurveyQuestionAnswer_SurveyCategoryCode",
                schema: "Survey",
                table: "SurveyQuestionAnswer",
                column: "SurveyCategoryCode");

            migrationBuilder.CreateIndex(
                name: "IX_SurveyQuestionAnswer_SurveyCode",
                schema: "Survey",
                table: "SurveyQuestionAnswer",
                column: "SurveyCode");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping the table also removes its key, foreign keys and indexes, so Down needs no
            // separate steps for them.
            migrationBuilder.DropTable(
                name: "SurveyQuestionAnswer",
                schema: "Survey");
        }
    }
}
