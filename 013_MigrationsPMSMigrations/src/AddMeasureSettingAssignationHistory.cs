/*
 * Adds the Trgt_MeasureSettingAssignationHistory table to the Appraisal schema as an EF Core
 * migration. Up creates it and Down drops it, and the partial designer class records the model
 * snapshot that EF compares against when the next migration is generated.
 */
using System;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Migrations.PMS.Migrations
{
    public partial class AddMeasureSettingAssignationHistory : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The columns copy those of Trgt_MeasureSettingAssignations and add a required
            // ActionDate. MeasureSettingCode and EmployeeCode here are plain ints with no foreign
            // key or index, so the Restrict delete rule on assignations does not stop a
            // MeasureSetting from being deleted while history rows still point to it.
            migrationBuilder.CreateTable(
                name: "Trgt_MeasureSettingAssignationHistory",
                schema: "Appraisal",
                columns: table => new
                {
                    MeasureSettingAssignationHistoryCode = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    Sequence = table.Column<int>(type: "int", nullable: false),
                    MeasureSettingCode = table.Column<int>(type: "int", nullable: false),
                    EmployeeCode = table.Column<int>(type: "int", nullable: false),
                    ContributionRate = table.Column<double>(type: "float", nullable: false),
                    NumericTargetValue = table.Column<double>(type: "float", nullable: true),
                    NumericUpperValue = table.Column<double>(type: "float", nullable: true),
                    NumericLowerValue = table.Column<double>(type: "float", nullable: true),
                    DateTargetValue = table.Column<DateTime>(type: "date", nullable: true),
                    DateUpperValue = table.Column<DateTime>(type: "date", nullable: true),
                    DateLowerValue = table.Column<DateTime>(type: "date", nullable: true),
                    ActionDate = table.Column<DateTime>(type: "date", nullable: false)
                },
                constraints: table =>
                {
                    // The identity key, seeded at 1 and stepping by 1, is the table's only
                    // constraint.
                    table.PrimaryKey("PK_Trgt_MeasureSettingAssignationHistory", x => x.MeasureSettingAssignationHistoryCode);
                });
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping the table also deletes every history row it holds, so rolling back this
            // migration loses that data.
            migrationBuilder.DropTable(
                name: "Trgt_MeasureSettingAssignationHistory",
                schema: "Appraisal");
        }
    }
}
