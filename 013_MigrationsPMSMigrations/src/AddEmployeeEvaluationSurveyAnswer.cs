/*
 * Adds the EmployeeEvaluationSurveyAnswers table to the PMS schema. Each row ties one answer to a
 * question, a question template and a sub-evaluation through foreign keys, and each of those key
 * columns gets its own index. Up builds the table first and then its indexes, because the indexes
 * need the table to exist. Down removes everything again by dropping the table.
 */
using System;
using DAL.PMS.ApplicationContext;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

#pragma warning disable CA1814 // Prefer jagged arrays over multidimensional

namespace Migrations.PMS.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(PMSContext))]
    [Migration("20251118064310_AddEmployeeEvaluationSurveyAnswer")]
    public partial class AddEmployeeEvaluationSurveyAnswer : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Nullable AnswerText and SelectedOptionCode let a row hold free text, a chosen
            // option, or neither. EmployeeCode and the audit columns get no foreign key or index
            // here.
            migrationBuilder.CreateTable(
                name: "EmployeeEvaluationSurveyAnswers",
                schema: "PMS",
                columns: table => new
                {
                    EmployeeEvaluationSurveyAnswerCode = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    AppraisalSettingDetailQuestionCode = table.Column<int>(type: "int", nullable: false),
                    QuestionTemplateCode = table.Column<int>(type: "int", nullable: false),
                    SubEvaluationCode = table.Column<int>(type: "int", nullable: false),
                    EmployeeCode = table.Column<int>(type: "int", nullable: false),
                    AnswerText = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    SelectedOptionCode = table.Column<int>(type: "int", nullable: true),
                    IsSubmitted = table.Column<bool>(type: "bit", nullable: true),
                    CreatedBy = table.Column<int>(type: "int", nullable: false),
                    UpdatedBy = table.Column<int>(type: "int", nullable: true),
                    DeletedBy = table.Column<int>(type: "int", nullable: true),
                    DeletedOn = table.Column<DateTime>(type: "datetime2", nullable: true)
                },
                constraints: table =>
                {
                    // The identity annotation "1, 1" means seed 1, increment 1, so SQL Server
                    // numbers the first inserted row 1 and the next row 2.
                    table.PrimaryKey("PK_EmployeeEvaluationSurveyAnswers", x => x.EmployeeEvaluationSurveyAnswerCode);
                    // NoAction means deleting a referenced AppraisalSettingDetailQuestions row
                    // fails while answers still point to it, instead of cascading to those
                    // answers.
                    table.ForeignKey(
                        name: "FK_PMS_EmployeeEvaluationSurveyAnswer_AppraisalSettingDetailQuestion",
                        column: x => x.AppraisalSettingDetailQuestionCode,
                        principalSchema: "PMS",
                        principalTable: "AppraisalSettingDetailQuestions",
                        principalColumn: "AppraisalSettingDetailQuestionCode",
                        onDelete: ReferentialAction.NoAction);
                    // No principalSchema is given, so the SQL refers to Rec_QuestionTemplate
                    // without a schema prefix. SQL Server then resolves it in the connection's
                    // default schema rather than in PMS.
                    table.ForeignKey(
                        name: "FK_PMS_EmployeeEvaluationSurveyAnswer_QuestionTemplate",
                        column: x => x.QuestionTemplateCode,
                        principalTable: "Rec_QuestionTemplate",
                        principalColumn: "QuestionTemplateCode",
                        onDelete: ReferentialAction.NoAction);
                    // Like the other two keys, this one blocks deleting a SubEvaluations row that
                    // still has answers.
                    table.ForeignKey(
                        name: "FK_PMS_EmployeeEvaluationSurveyAnswer_SubEvaluation",
                        column: x => x.SubEvaluationCode,
                        principalSchema: "PMS",
                        principalTable: "SubEvaluations",
                        principalColumn: "SubEvaluationCode",
                        onDelete: ReferentialAction.NoAction);
                });

            // Each foreign key column is indexed on its own, which speeds lookups of the answers
            // for one question, template or sub-evaluation.
            migrationBuilder.CreateIndex(
                name: "IX_EmployeeEvaluationSurveyAnswers_AppraisalSettingDetailQuestionCode",
                schema: "PMS",
                table: "EmployeeEvaluationSurveyAnswers",
                column: "AppraisalSettingDetailQuestionCode");

            migrationBuilder.CreateIndex(
                name: "IX_EmployeeEvaluationSurveyAnswers_QuestionTemplateCode",
                schema: "PMS",
                table: "EmployeeEvaluationSurveyAnswers",
                column: "QuestionTemplateCode");

            migrationBuilder.CreateIndex(
                name: "IX_EmployeeEvaluationSurveyAnswers_SubEvaluationCode",
                schema: "PMS",
                table: "EmployeeEvaluationSurveyAnswers",
                column: "SubEvaluationCode");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping the table also drops its primary key, foreign keys and the three indexes,
            // so Down needs no separate DropIndex calls. The referenced tables stay unchanged.
            migrationBuilder.DropTable(
                name: "EmployeeEvaluationSurveyAnswers",
                schema: "PMS");
        }
    }
}
