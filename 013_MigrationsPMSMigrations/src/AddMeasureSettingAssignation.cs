/*
 * Drops the Sequence column from Trgt_MeasureSettings and adds a Trgt_MeasureSettingAssignations
 * table in the Appraisal schema. Each row of that table ties one measure setting to an employee
 * code, with a sequence, a contribution rate and optional numeric or date lower, upper and target
 * values. Up and Down undo each other's steps in reverse order.
 */
using DAL.PMS.ApplicationContext;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Migrations;
using Migrations.PMS.Migrations;
using System;

namespace Migrations.PMS.Migrations
{
    public partial class AddMeasureSettingAssignation : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Values held in this column are discarded; nothing copies them into the new table's
            // Sequence column.
            migrationBuilder.DropColumn(
                name: "Sequence",
                schema: "Appraisal",
                table: "Trgt_MeasureSettings");

            // The four audit columns at the end are stored on this same table, matching the owned
            // Audit type the model maps to Trgt_MeasureSettingAssignations, and all four are
            // nullable here.
            migrationBuilder.CreateTable(
                name: "Trgt_MeasureSettingAssignations",
                schema: "Appraisal",
                columns: table => new
                {
                    MeasureSettingAssignationCode = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    MeasureSettingCode = table.Column<int>(type: "int", nullable: false),
                    EmployeeCode = table.Column<int>(type: "int", nullable: false),
                    Sequence = table.Column<int>(type: "int", nullable: false),
                    ContributionRate = table.Column<double>(type: "float", nullable: false),
                    NumericLowerValue = table.Column<double>(type: "float", nullable: true),
                    NumericUpperValue = table.Column<double>(type: "float", nullable: true),
                    NumericTargetValue = table.Column<double>(type: "float", nullable: true),
                    DateLowerValue = table.Column<DateTime>(type: "date", nullable: true),
                    DateUpperValue = table.Column<DateTime>(type: "date", nullable: true),
                    DateTargetValue = table.Column<DateTime>(type: "date", nullable: true),
                    CreatedBy = table.Column<int>(type: "int", nullable: true),
                    CreationDate = table.Column<DateTime>(type: "datetime", nullable: true),
                    ModifiedBy = table.Column<int>(type: "int", nullable: true),
                    ModificationDate = table.Column<DateTime>(type: "datetime", nullable: true)
                },
                constraints: table =>
                {
                    // The identity seed and step of "1, 1" make the first key 1, then 2, 3 and so
                    // on.
                    table.PrimaryKey("PK_Trgt_MeasureSettingAssignations", x => x.MeasureSettingAssignationCode);
                    // With Restrict, deleting a measure setting fails while any assignation row
                    // still references it.
                    table.ForeignKey(
                        name: "FK_Trgt_MeasureSettingAssignations_Trgt_MeasureSettings_MeasureSettingCode",
                        column: x => x.MeasureSettingCode,
                        principalSchema: "Appraisal",
                        principalTable: "Trgt_MeasureSettings",
                        principalColumn: "MeasureSettingCode",
                        onDelete: ReferentialAction.Restrict);
                });

            // Indexes the foreign key column so that assignations can be looked up by their
            // measure setting.
            migrationBuilder.CreateIndex(
                name: "IX_Trgt_MeasureSettingAssignations_MeasureSettingCode",
                schema: "Appraisal",
                table: "Trgt_MeasureSettingAssignations",
                column: "MeasureSettingCode");
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // The table is dropped first so that the restored column is added to the state that
            // existed before Up ran.
            migrationBuilder.DropTable(
                name: "Trgt_MeasureSettingAssignations",
                schema: "Appraisal");

            // A non-nullable column needs a default value to be added to rows that already exist,
            // so every row gets 0, not its old value.
            migrationBuilder.AddColumn<int>(
                name: "Sequence",
                schema: "Appraisal",
                table: "Trgt_MeasureSettings",
                type: "int",
                nullable: false,
                defaultValue: 0);
        }
    }
}
