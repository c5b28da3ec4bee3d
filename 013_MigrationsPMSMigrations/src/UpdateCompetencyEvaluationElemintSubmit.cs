/*
 * Entity Framework Core migration that adds a non-nullable boolean Submit column to the
 * PMS.CompetencyElementEvaluations table and removes it again on rollback.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using DAL.PMS.ApplicationContext;

#nullable disable

namespace Migrations.PMS.Migrations
{
    [DbContext(typeof(PMSContext))]
    [Migration("20250619132200_UpdateCompetencyEvaluationElemintSubmit")]
    public partial class UpdateCompetencyEvaluationElemintSubmit : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Existing rows get false, because a non-nullable bit column needs a default value
            // when it is added to a table that already holds data.
            migrationBuilder.AddColumn<bool>(
                name: "Submit",
                schema: "PMS",
                table: "CompetencyElementEvaluations",
                type: "bit",
                nullable: false,
                defaultValue: false);
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping the column discards any stored Submit values, and running Up again brings
            // the column back with every row set to false.
            migrationBuilder.DropColumn(
                name: "Submit",
                schema: "PMS",
                table: "CompetencyElementEvaluations");
        }
    }
}
