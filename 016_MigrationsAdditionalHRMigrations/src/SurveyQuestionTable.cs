/*
 * Entity Framework Core migration that adds the SurveyQuestion table to the Survey schema and
 * removes it on rollback. Each row links one survey and one question template, and optionally a
 * survey category. Up creates the table with its keys, then adds one index per foreign key column.
 * Down drops the table. The referenced tables must already exist when Up runs.
 */
#nullable disable

using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Migrations.AdditionalHR.Migrations
{
    /// <inheritdoc />
    public partial class SurveyQuestionTable : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // SurveyQuestionCode is a SQL Server identity column that starts at 1 and steps by 1,
            // so inserts must not supply it. SurveyCategoryCode is the only nullable column, which
            // makes the category link optional.
            migrationBuilder.CreateTable(
                name: "SurveyQuestion",
                schema: "Survey",
                columns: table => new
                {
                    SurveyQuestionCode = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    SurveyCode = table.Column<int>(type: "int", nullable: false),
                    QuestionTemplateCode = table.Column<int>(type: "int", nullable: false),
                    SurveyCategoryCode = table.Column<int>(type: "int", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_SurveyQuestion", x => x.SurveyQuestionCode);
                    // This key names no principal schema, so Rec_QuestionTemplate is resolved in
                    // the default schema. The cascade means deleting a template also deletes its
                    // survey questions.
                    table.ForeignKey(
                        name: "FK_SurveyQuestion_Rec_QuestionTemplate_QuestionTemplateCode",
                        column: x => x.QuestionTemplateCode,
                        principalTable: "Rec_QuestionTemplate",
                        principalColumn: "QuestionTemplateCode",
                        onDelete: ReferentialAction.Cascade);
                    // No onDelete is given, so the action defaults to no action. Deleting a
                    // category that questions still reference then fails instead of cascading, and
                    // null categories are not checked.
                    table.ForeignKey(
                        name: "FK_SurveyQuestion_SurveyCategory_SurveyCategoryCode",
                        column: x => x.SurveyCategoryCode,
                        principalSchema: "Survey",
                        principalTable: "SurveyCategory",
                        principalColumn: "SurveyCategoryCode");
                    // With cascade, deleting a survey also deletes all of its questions.
                    table.ForeignKey(
                        name: "FK_SurveyQuestion_Survey_SurveyCode",
                        column: x => x.SurveyCode,
                        principalSchema: "Survey",
                        principalTable: "Survey",
                        principalColumn: "SurveyCode",
                        onDelete: ReferentialAction.Cascade);
                });

            // None of these indexes is unique, so nothing here stops the same template from
            // appearing twice in one survey.
            migrationBuilder.CreateIndex(
                name: "IX_SurveyQuestion_QuestionTemplateCode",
                schema: "Survey",
                table: "SurveyQuestion",
                column: "QuestionTemplateCode");

            migrationBuilder.CreateIndex(
                name: "IX_SurveyQuestion_SurveyCategoryCode",
                schema: "Survey",
                table: "SurveyQuestion",
                column: "SurveyCategoryCode");

            migrationBuilder.CreateIndex(
                name: "IX_SurveyQuestion_SurveyCode",
                schema: "Survey",
                table: "SurveyQuestion",
                column: "SurveyCode");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping the table also removes its indexes and foreign keys, so no separate drop
            // calls are needed.
            migrationBuilder.DropTable(
                name: "SurveyQuestion",
                schema: "Survey");
        }
    }
}
