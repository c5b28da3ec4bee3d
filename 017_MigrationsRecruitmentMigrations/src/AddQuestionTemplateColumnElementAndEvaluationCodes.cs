using DAL.Recruitment.ApplicationContext;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Migrations.Recruitment.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(RecruitmentContext))]
    [Migration("20251111093240_AddQuestionTemplateColumnElementAndEvaluationCodes")]
    public partial class AddQuestionTemplateColumnElementAndEvaluationCodes : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Nullable so existing template rows need no value when the column is added; they read
            // as null until set. tinyint holds 0 to 255 only.
            migrationBuilder.AddColumn<byte>(
                name: "ElementTypeCode",
                table: "Rec_QuestionTemplate",
                type: "tinyint",
                nullable: true);

            // Same shape as the element code column and likewise optional, so both can be set
            // independently.
            migrationBuilder.AddColumn<byte>(
                name: "EvaluationTypeCode",
                table: "Rec_QuestionTemplate",
                type: "tinyint",
                nullable: true);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping these columns discards any codes stored since Up ran; rolling back cannot
            // restore them.
            migrationBuilder.DropColumn(
                name: "ElementTypeCode",
                table: "Rec_QuestionTemplate");

            migrationBuilder.DropColumn(
                name: "EvaluationTypeCode",
                table: "Rec_QuestionTemplate");
        }
    }
}
