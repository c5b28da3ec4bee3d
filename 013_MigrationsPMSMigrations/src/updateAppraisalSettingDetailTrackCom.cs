/*
 * Changes whether the int column CompetencyTrackCode in the PMS.AppraisalSettingDetails table
 * accepts NULL. Up lets the column accept NULL. Down makes it required again. The column type
 * stays int in both directions.
 */
namespace Migrations.PMS.Migrations
{
    using DAL.PMS.ApplicationContext;
    using Microsoft.EntityFrameworkCore;
    using Microsoft.EntityFrameworkCore.Infrastructure;
    using Microsoft.EntityFrameworkCore.Migrations;

    #nullable disable

    [DbContext(typeof(PMSContext))]
    [Migration("20241226104025_updateAppraisalSettingDetailTrackCom")]
    public partial class updateAppraisalSettingDetailTrackCom : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Only nullability changes here. The old type and CLR type are both int, so rows that
            // already hold values keep them.
            migrationBuilder.AlterColumn<int>(
                name: "CompetencyTrackCode",
                table: "AppraisalSettingDetails",
                type: "int",
                nullable: true,
                schema: "PMS",
                oldClrType: typeof(int),
                oldType: "int");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Going back to NOT NULL requires a value for every row, so a default of 0 is given.
            // The old nullable flag tells Migrations that this reverses Up's change.
            migrationBuilder.AlterColumn<int>(
                name: "CompetencyTrackCode",
                table: "AppraisalSettingDetails",
                type: "int",
                nullable: false,
                schema: "PMS",
                defaultValue: 0,
                oldClrType: typeof(int),
                oldType: "int",
                oldNullable: true);
        }
    }
}
