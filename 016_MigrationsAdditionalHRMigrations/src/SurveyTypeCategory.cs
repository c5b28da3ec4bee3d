/*
 * Replaces the nullable SurveyTypeCode column on Survey.SurveyCategory with a SurveyTypeCategory
 * join table, so that a category can be linked to many survey types instead of at most one. Up
 * removes the old foreign key, then its index, then the column, and then builds the join table.
 * Down undoes those steps in reverse order.
 */
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Migrations.AdditionalHR.Migrations
{
    /// <inheritdoc />
    public partial class SurveyTypeCategory : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The foreign key and the index both depend on SurveyTypeCode, so they are dropped
            // before DropColumn so that it can succeed.
            migrationBuilder.DropForeignKey(
                name: "FK_SurveyCategory_SurveyType_SurveyTypeCode",
                schema: "Survey",
                table: "SurveyCategory");

            migrationBuilder.DropIndex(
                name: "IX_SurveyCategory_SurveyTypeCode",
                schema: "Survey",
                table: "SurveyCategory");

            migrationBuilder.DropColumn(
                name: "SurveyTypeCode",
                schema: "Survey",
                table: "SurveyCategory");

            migrationBuilder.CreateTable(
                name: "SurveyTypeCategory",
                schema: "Survey",
                columns: table => new
                {
                    SurveyTypeCode = table.Column<int>(type: "int", nullable: false),
                    SurveyCategoryCode = table.Column<int>(type: "int", nullable: false)
                },
                constraints: table =>
                {
                    // The composite key lets each type-category pair exist only once. Because
                    // SurveyTypeCode leads the key, lookups by type use it, which is why only
                    // SurveyCategoryCode gets its own index below.
                    table.PrimaryKey("PK_SurveyTypeCategory", x => new { x.SurveyTypeCode, x.SurveyCategoryCode });
                    // Deleting a category or a type removes its join rows by cascade, so no pair
                    // is left pointing at a missing row.
                    table.ForeignKey(
                        name: "FK_SurveyTypeCategory_SurveyCategory_SurveyCategoryCode",
                        column: x => x.SurveyCategoryCode,
                        principalSchema: "Survey",
                        principalTable: "SurveyCategory",
                        principalColumn: "SurveyCategoryCode",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_SurveyTypeCategory_SurveyType_SurveyTypeCode",
                        column: x => x.SurveyTypeCode,
                        principalSchema: "Survey",
                        principalTable: "SurveyType",
                        principalColumn: "SurveyTypeCode",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateIndex(
                name: "IX_SurveyTypeCategory_SurveyCategoryCode",
                schema: "Survey",
                table: "SurveyTypeCategory",
                column: "SurveyCategoryCode");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // The join table is dropped first, so every stored pairing is lost. The restored
            // column starts out null for every category.
            migrationBuilder.DropTable(
                name: "SurveyTypeCategory",
                schema: "Survey");

            // The column is nullable so existing rows can take it without a default value.
            migrationBuilder.AddColumn<int>(
                name: "SurveyTypeCode",
                schema: "Survey",
                table: "SurveyCategory",
                type: "int",
                nullable: true);

            migrationBuilder.CreateIndex(
                name: "IX_SurveyCategory_SurveyTypeCode",
                schema: "Survey",
                table: "SurveyCategory",
                column: "SurveyTypeCode");

            // SetNull fits the nullable column. Deleting a type clears the link on its categories
            // instead of deleting those categories.
            migrationBuilder.AddForeignKey(
                name: "FK_SurveyCategory_SurveyType_SurveyTypeCode",
                schema: "Survey",
                table: "SurveyCategory",
                column: "SurveyTypeCode",
                principalSchema: "Survey",
                principalTable: "SurveyType",
                principalColumn: "SurveyTypeCode",
                onDelete: ReferentialAction.SetNull);
        }
    }
}
