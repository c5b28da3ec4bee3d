/*
 * Adds a nullable int column MangerUserCode to the PMS.AppraisalGoalObjectives table when the
 * migration is applied, and drops it again when the migration is rolled back.
 */
using DAL.PMS.ApplicationContext;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Migrations.PMS.Migrations
{
    /// <inheritdoc />
    public partial class UpdateAppraisalGoalObjectiveMangerUserCode : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Because the column is nullable, existing rows get NULL here and no default value is
            // needed.
            migrationBuilder.AddColumn<int>(
                name: "MangerUserCode",
                schema: "PMS",
                table: "AppraisalGoalObjectives",
                type: "int",
                nullable: true);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Rolling back discards any values stored in the column; the name, schema and table
            // must match those used in Up.
            migrationBuilder.DropColumn(
                name: "MangerUserCode",
                schema: "PMS",
                table: "AppraisalGoalObjectives");
        }
    }
}
