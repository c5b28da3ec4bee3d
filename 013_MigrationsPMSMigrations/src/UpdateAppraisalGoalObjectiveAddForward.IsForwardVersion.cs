/*
 * Adds a required boolean IsForward flag to the AppraisalGoalsObjectives table when applied, and
 * removes it again when rolled back.
 */
using DAL.PMS.ApplicationContext;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

#pragma warning disable CA1814 // Prefer jagged arrays over multidimensional

namespace Migrations.PMS.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(PMSContext))]
    [Migration("20241203135557_UpdateAppraisalGoalObjectiveAddForward")]
    public partial class UpdateAppraisalGoalObjectiveAddForward : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Because the column is non-nullable, the false default gives every existing row a
            // value, so the migration can run on a table that already holds data.
            migrationBuilder.AddColumn<bool>(
                name: "IsForward",
                table: "AppraisalGoalsObjectives",
                type: "bit",
                nullable: false,
                defaultValue: false);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Rolling back discards every stored IsForward value, and reapplying Up resets them
            // all to false.
            migrationBuilder.DropColumn(
                name: "IsForward",
                table: "AppraisalGoalsObjectives");
        }
    }
}
