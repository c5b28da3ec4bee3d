/*
 * Creates and removes a table that pairs survey category codes with question template codes, for
 * the recruitment database context. Up builds the table with a two-column key and adds an index on
 * the template column. Down drops the table, which also discards its index and every stored pair.
 */
using DAL.Recruitment.ApplicationContext;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

#pragma warning disable CA1814 // Prefer jagged arrays over multidimensional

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
            migrationBuilder.CreateTable(
                name: "QuestionTemplateSurveyCategory",
                columns: table => new
                {
                    SurveyCategoryCode = table.Column<int>(type: "int", nullable: false),
                    QuestionTemplateCode = table.Column<int>(type: "int", nullable: false)
                },
                constraints: table =>
                {
                    // Each category and template pair can appear only once. Because the category
                    // column leads this key, lookups by category can use it, but lookups by
                    // template alone cannot.
                    table.PrimaryKey("PK_QuestionTemplateSurveyCategory", x => new { x.SurveyCategoryCode, x.QuestionTemplateCode });
                });

            // Covers lookups by template code alone, which the composite key cannot serve
            // efficiently.
            migrationBuilder.CreateIndex(
                name: "IX_QuestionTemplateSurveyCategory_QuestionTemplateCode",
                table: "QuestionTemplateSurveyCategory",
                column: "QuestionTemplateCode");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // The index needs no separate drop, because it goes away with its table.
            migrationBuilder.DropTable(
                name: "QuestionTemplateSurveyCategory");
        }
    }
}
