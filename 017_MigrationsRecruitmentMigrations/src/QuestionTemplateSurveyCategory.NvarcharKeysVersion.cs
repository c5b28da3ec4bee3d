/*
 * Adds an EF Core migration for the recruitment context that creates a join table pairing survey
 * category codes with question template codes. Each row links one category to one template through
 * two foreign keys.
 */
using DAL.Recruitment.ApplicationContext;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Migrations.Recruitment.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(RecruitmentContext))]
    [Migration("20250930124648_QuestionTemplateSurveyCategory")]
    public partial class QuestionTemplateSurveyCategory : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Both columns are non-null because together they form the primary key and each must
            // match an existing parent row.
            migrationBuilder.CreateTable(
                name: "QuestionTemplateSurveyCategory",
                columns: table => new
                {
                    SurveyCategoryCode = table.Column<string>(type: "nvarchar(450)", nullable: false),
                    QuestionTemplateCode = table.Column<string>(type: "nvarchar(450)", nullable: false)
                },
                constraints: table =>
                {
                    // This composite key puts SurveyCategoryCode first, and the database rejects a
                    // second row with the same category and template pair.
                    table.PrimaryKey("PK_QuestionTemplateSurveyCategory", x => new { x.SurveyCategoryCode, x.QuestionTemplateCode });
                    // Deleting a question template also deletes its link rows.
                    table.ForeignKey(
                        name: "FK_QuestionTemplateSurveyCategory_Rec_QuestionTemplate_QuestionTemplateCode",
                        column: x => x.QuestionTemplateCode,
                        principalTable: "Rec_QuestionTemplate",
                        principalColumn: "QuestionTemplateCode",
                        onDelete: ReferentialAction.Cascade);
                    // The category table is in the Survey schema, but no schema is given for the
                    // new table or Rec_QuestionTemplate. Deleting a category also removes its link
                    // rows.
                    table.ForeignKey(
                        name: "FK_QuestionTemplateSurveyCategory_SurveyCategory_SurveyCategoryCode",
                        column: x => x.SurveyCategoryCode,
                        principalSchema: "Survey",
                        principalTable: "SurveyCategory",
                        principalColumn: "SurveyCategoryCode",
                        onDelete: ReferentialAction.Cascade);
                });
        }
    }
}
