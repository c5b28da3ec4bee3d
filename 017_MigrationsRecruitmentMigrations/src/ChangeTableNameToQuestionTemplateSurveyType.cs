/*
 * Replaces the link table between question templates and survey types with an identically shaped
 * table under a new name, for the recruitment database context. Up drops the old table and then
 * creates the new one; Down does the reverse, so the two methods mirror each other step for step.
 */
using DAL.Recruitment.ApplicationContext;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Migrations.Recruitment.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(RecruitmentContext))]
    [Migration("20250930135930_ChangeTableNameToQuestionTemplateSurveyType")]
    public partial class ChangeTableNameToQuestionTemplateSurveyType : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The table is dropped and recreated rather than renamed, so any rows in it are not
            // carried over to the new table.
            migrationBuilder.DropTable(
                name: "QuestionTemplateSurvey");

            // Each row pairs one survey type with one question template; both columns are
            // required.
            migrationBuilder.CreateTable(
                name: "QuestionTemplateSurveyType",
                columns: table => new
                {
                    SurveyTypeCode = table.Column<int>(type: "int", nullable: false),
                    QuestionTemplateCode = table.Column<int>(type: "int", nullable: false)
                },
                constraints: table =>
                {
                    // The composite key forbids duplicate pairs, and because SurveyTypeCode comes
                    // first, the key's index serves lookups by survey type.
                    table.PrimaryKey("PK_QuestionTemplateSurveyType", x => new { x.SurveyTypeCode, x.QuestionTemplateCode });
                    // Deleting a question template also deletes its link rows through the cascade.
                    table.ForeignKey(
                        name: "FK_QuestionTemplateSurveyType_Rec_QuestionTemplate_QuestionTemplateCode",
                        column: x => x.QuestionTemplateCode,
                        principalTable: "Rec_QuestionTemplate",
                        principalColumn: "QuestionTemplateCode",
                        onDelete: ReferentialAction.Cascade);
                    // The survey type table is in the Survey schema, while the question template
                    // table uses the default schema; the cascade removes links when a survey type
                    // is deleted.
                    table.ForeignKey(
                        name: "FK_QuestionTemplateSurveyType_SurveyType_SurveyTypeCode",
                        column: x => x.SurveyTypeCode,
                        principalSchema: "Survey",
                        principalTable: "SurveyType",
                        principalColumn: "SurveyTypeCode",
                        onDelete: ReferentialAction.Cascade);
                });
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Down must drop the new table before recreating the old one, again without moving any
            // rows.
            migrationBuilder.DropTable(
                name: "QuestionTemplateSurveyType");

            // The recreated table restores the old table's name, key and constraint names, with
            // the same columns and cascades.
            migrationBuilder.CreateTable(
                name: "QuestionTemplateSurvey",
                columns: table => new
                {
                    SurveyTypeCode = table.Column<int>(type: "int", nullable: false),
                    QuestionTemplateCode = table.Column<int>(type: "int", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_QuestionTemplateSurvey", x => new { x.SurveyTypeCode, x.QuestionTemplateCode });
                    table.ForeignKey(
                        name: "FK_QuestionTemplateSurvey_Rec_QuestionTemplate_QuestionTemplateCode",
                        column: x => x.QuestionTemplateCode,
                        principalTable: "Rec_QuestionTemplate",
                        principalColumn: "QuestionTemplateCode",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_QuestionTemplateSurvey_SurveyType_SurveyTypeCode",
                        column: x => x.SurveyTypeCode,
                        principalSchema: "Survey",
                        principalTable: "SurveyType",
                        principalColumn: "SurveyTypeCode",
                        onDelete: ReferentialAction.Cascade);
                });
        }
    }
}
