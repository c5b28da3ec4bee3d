/*
 * Adds rating answers and a survey/question template link to the recruitment database through an
 * Entity Framework Core migration. Up creates three tables, each with foreign keys to tables that
 * already exist, then indexes those key columns. Down drops the same three tables. None of the
 * three references another, so their creation and drop order is free.
 */
using DAL.Recruitment.ApplicationContext;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Migrations.Recruitment.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(RecruitmentContext))]
    [Migration("20250930100042_AddRatingAnswerToQuestionTemplateSurvey")]
    public partial class AddRatingAnswerToQuestionTemplateSurvey : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Join table pairing survey templates with question templates. It has no primary key
            // or unique index, so the same pair can be stored twice. It also names no schema, so
            // it lands in the connection's default schema rather than dbo.
            migrationBuilder.CreateTable(
                name: "QuestionTemplateSurvey",
                columns: table => new
                {
                    SurveyTemplateCode = table.Column<int>(type: "int", nullable: false),
                    QuestionTemplateCode = table.Column<int>(type: "int", nullable: false)
                },
                constraints: table =>
                {
                    // No onDelete is given, so the referential action is NoAction: deleting a
                    // question template fails while any link row still points at it.
                    table.ForeignKey(
                        name: "FK_QuestionTemplateSurvey_Rec_QuestionTemplate_QuestionTemplateCode",
                        column: x => x.QuestionTemplateCode,
                        principalTable: "Rec_QuestionTemplate",
                        principalColumn: "Id"
                        );
                    table.ForeignKey(
                        name: "FK_QuestionTemplateSurvey_Rec_SurveyTemplate_SurveyTemplateCode",
                        column: x => x.SurveyTemplateCode,
                        principalTable: "Rec_SurveyTemplate",
                        principalColumn: "Id"
                        );
                });

            // One row per rating value offered for a question template, keyed by its own identity
            // column.
            migrationBuilder.CreateTable(
                name: "Rec_RatingAnswer",
                schema: "dbo",
                columns: table => new
                {
                    RatingAnswerCode = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    QuestionTemplateCode = table.Column<int>(type: "int", nullable: false),
                    Rating = table.Column<int>(type: "int", nullable: false)
                },
                constraints: table =>
                {
                    // With an identity seed and increment of "1, 1", the first inserted row gets
                    // code 1, the next gets 2, and so on.
                    table.PrimaryKey("PK_Rec_RatingAnswer", x => x.RatingAnswerCode);
                    // This key targets the QuestionTemplateCode column of Rec_QuestionTemplate,
                    // which must be a primary or unique key there for the constraint to be
                    // created.
                    table.ForeignKey(
                        name: "FK_Rec_RatingAnswers_Rec_QuestionTemplate",
                        column: x => x.QuestionTemplateCode,
                        principalTable: "Rec_QuestionTemplate",
                        principalColumn: "QuestionTemplateCode");
                });

            // Stores the rating a recruit gave to a specific job question, separate from the
            // template-level ratings.
            migrationBuilder.CreateTable(
                name: "Rec_RecruitRatingAnswer",
                schema: "dbo",
                columns: table => new
                {
                    RecruitRatingAnswerCode = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    RecruitJobQuestionCode = table.Column<int>(type: "int", nullable: false),
                    Rating = table.Column<int>(type: "int", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Rec_RecruitRatingAnswer", x => x.RecruitRatingAnswerCode);
                    table.ForeignKey(
                        name: "FK_Rec_RecruitRatingAnswer_Rec_RecruitJobQuestion",
                        column: x => x.RecruitJobQuestionCode,
                        principalTable: "Rec_RecruitJobQuestion",
                        principalColumn: "RecruitJobQuestionCode",
                        principalSchema: "dbo");
                });

            // SQL Server does not index foreign key columns on its own, so these indexes serve
            // joins and the key check made when a referenced row is deleted.
            migrationBuilder.CreateIndex(
                name: "IX_QuestionTemplateSurvey_QuestionTemplateCode",
                table: "QuestionTemplateSurvey",
                column: "QuestionTemplateCode");

            migrationBuilder.CreateIndex(
                name: "IX_Rec_RatingAnswer_QuestionTemplateCode",
                schema: "dbo",
                table: "Rec_RatingAnswer",
                column: "QuestionTemplateCode");

            migrationBuilder.CreateIndex(
                name: "IX_Rec_RecruitRatingAnswer_RecruitJobQuestionCode",
                schema: "dbo",
                table: "Rec_RecruitRatingAnswer",
                column: "RecruitJobQuestionCode");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping a table also removes its indexes and foreign keys, so no separate DropIndex
            // calls are needed.
            migrationBuilder.DropTable(
                name: "QuestionTemplateSurvey");

            migrationBuilder.DropTable(
                name: "Rec_RatingAnswer",
                schema: "dbo");

            migrationBuilder.DropTable(
                name: "Rec_RecruitRatingAnswer",
                schema: "dbo");
        }
    }
}
