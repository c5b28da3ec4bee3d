/*
 * Up creates the Survey table in the Survey schema, with foreign keys to Employees and to
 * Survey.SurveyType, and Down drops it again. Both referenced tables must already exist before Up
 * runs, or the foreign key steps fail.
 */
using System;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Migrations.AdditionalHR.Migrations
{
    /// <inheritdoc />
    public partial class SurveyTable : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // CreatedBy through ModificationDate hold the owned Audit values in the survey's own
            // row; only the creator and creation date are required.
            migrationBuilder.CreateTable(
                name: "Survey",
                schema: "Survey",
                columns: table => new
                {
                    SurveyCode = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    EmployeeCode = table.Column<int>(type: "int", nullable: false),
                    EmployeeName = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    SurveyTypeCode = table.Column<int>(type: "int", nullable: false),
                    CreatedBy = table.Column<int>(type: "int", nullable: false),
                    CreationDate = table.Column<DateTime>(type: "datetime", nullable: false),
                    ModifiedBy = table.Column<int>(type: "int", nullable: true),
                    ModificationDate = table.Column<DateTime>(type: "datetime", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Survey", x => x.SurveyCode);
                    // Employees is given no schema, so it resolves to the default schema. Deleting
                    // an employee also deletes that employee's surveys.
                    table.ForeignKey(
                        name: "FK_Survey_Employees_EmployeeCode",
                        column: x => x.EmployeeCode,
                        principalTable: "Employees",
                        principalColumn: "EmployeeCode",
                        onDelete: ReferentialAction.Cascade);
                    // Deleting a survey type cascades to every survey of that type.
                    table.ForeignKey(
                        name: "FK_Survey_SurveyType_SurveyTypeCode",
                        column: x => x.SurveyTypeCode,
                        principalSchema: "Survey",
                        principalTable: "SurveyType",
                        principalColumn: "SurveyTypeCode",
                        onDelete: ReferentialAction.Cascade);
                });

            // These two indexes serve lookups and cascade checks on the foreign key columns.
            migrationBuilder.CreateIndex(
                name: "IX_Survey_EmployeeCode",
                schema: "Survey",
                table: "Survey",
                column: "EmployeeCode");

            migrationBuilder.CreateIndex(
                name: "IX_Survey_SurveyTypeCode",
                schema: "Survey",
                table: "Survey",
                column: "SurveyTypeCode");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping the table also removes its keys and indexes, so Down needs no other steps,
            // but all stored surveys are lost.
            migrationBuilder.DropTable(
                name: "Survey",
                schema: "Survey");
        }
    }
}
