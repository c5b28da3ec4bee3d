/*
 * Applies an EF Core migration to the AdditionalHR database that removes two employee survey
 * tables from the Survey schema.
 */
using DAL.AdditionalHR.ApplicationContext;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Migrations.AdditionalHR.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(AdditionalHRContext))]
    [Migration("20251008094609_removeUnusedTables")]
    public partial class removeUnusedTables : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The answers table is dropped first, so a foreign key from it to SurveyEmployee
            // cannot block the next drop.
            migrationBuilder.DropTable(
                name: "SurveyEmployeeQuestionAnswer",
                schema: "Survey");

            // Runs second, once the answers table is gone.
            migrationBuilder.DropTable(
                name: "SurveyEmployee",
                schema: "Survey");
        }
    }
}
