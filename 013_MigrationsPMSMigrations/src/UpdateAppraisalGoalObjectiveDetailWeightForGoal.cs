/*
 * Adds a nullable float column WeightForGoal to PMS.AppraisalGoalObjectiveDetails and removes it
 * on rollback; the attributes bind it to PMSContext so EF Core applies it with that context's
 * migrations.
 */
using DAL.PMS.ApplicationContext;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Migrations.PMS.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(PMSContext))]
    [Migration("20241128132342_UpdateAppraisalGoalObjectiveDetailWeightForGoal")]
    public partial class UpdateAppraisalGoalObjectiveDetailWeightForGoal : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Nullable, so existing rows receive NULL and no default value is needed.
            migrationBuilder.AddColumn<double>(
                name: "WeightForGoal",
                schema: "PMS",
                table: "AppraisalGoalObjectiveDetails",
                type: "float",
                nullable: true);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping the column discards any weights stored there since Up ran.
            migrationBuilder.DropColumn(
                name: "WeightForGoal",
                schema: "PMS",
                table: "AppraisalGoalObjectiveDetails");
        }
    }
}
