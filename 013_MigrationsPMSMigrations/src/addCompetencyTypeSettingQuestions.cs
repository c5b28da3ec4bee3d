/*
 * Creates a table in the PMS schema that ties question templates to competency type setting
 * details, with an optional display order, an active flag and the creator's code. Up builds the
 * table, its two foreign keys and an index on each key column. Down drops the table, which also
 * removes those keys and indexes.
 */
#nullable disable
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

namespace Migrations.PMS.Migrations
{
    [DbContext(typeof(DAL.PMS.ApplicationContext.PMSContext))]
    [Migration("20251110090500_addCompetencyTypeSettingQuestions")]
    public partial class addCompetencyTypeSettingQuestions : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The identity annotation "1, 1" starts the key at 1 and adds 1 per row, so rows get
            // 1, 2, 3 and so on. When an insert leaves out IsActive, it falls back to 0, meaning
            // false.
            migrationBuilder.CreateTable(
                name: "CompetencyTypeSettingQuestions",
                schema: "PMS",
                columns: table => new
                {
                    CompetencyTypeSettingQuestionCode = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    QuestionTemplateCode = table.Column<int>(type: "int", nullable: false),
                    CompetencyTypeSettingDetailCode = table.Column<int>(type: "int", nullable: false),
                    DisplayOrder = table.Column<int>(type: "int", nullable: true),
                    IsActive = table.Column<bool>(type: "bit", nullable: false, defaultValueSql: "((0))"),
                    CreatedBy = table.Column<int>(type: "int", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_CompetencyTypeSettingQuestions", x => x.CompetencyTypeSettingQuestionCode);
                    // With Cascade, deleting a setting detail row also deletes every question row
                    // that points at it.
                    table.ForeignKey(
                        name: "FK_PMS_CompetencyTypeSettingQuestions_PMS_CompetencyTypeSettingDetails",
                        column: x => x.CompetencyTypeSettingDetailCode,
                        principalSchema: "PMS",
                        principalTable: "CompetencyTypeSettingDetails",
                        principalColumn: "CompetencyTypeSettingDetailCode",
                        onDelete: ReferentialAction.Cascade);
                    // No principal schema is given here, so the template table is resolved in the
                    // default schema. Restrict blocks deleting a template while any question row
                    // still references it.
                    table.ForeignKey(
                        name: "FK_PMS_CompetencyTypeSettingQuestions_Rec_QuestionTemplate",
                        column: x => x.QuestionTemplateCode,
                        principalTable: "Rec_QuestionTemplate",
                        principalColumn: "QuestionTemplateCode",
                        onDelete: ReferentialAction.Restrict);
                });
            // Indexing each foreign key column lets lookups by detail or template, and the delete
            // checks on the parent tables, avoid scanning the whole table.
            migrationBuilder.CreateIndex(name: "IX_CompetencyTypeSettingQuestions_CompetencyTypeSettingDetailCode", table: "CompetencyTypeSettingQuestions", column: "CompetencyTypeSettingDetailCode", schema: "PMS");
            migrationBuilder.CreateIndex(name: "IX_CompetencyTypeSettingQuestions_QuestionTemplateCode", table: "CompetencyTypeSettingQuestions", column: "QuestionTemplateCode", schema: "PMS");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropTable(name: "CompetencyTypeSettingQuestions", schema: "PMS");
        }
    }
}
