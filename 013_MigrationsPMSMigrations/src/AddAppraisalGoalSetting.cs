/*
 * Creates the appraisal goal settings storage in the PMS schema as three chained tables. A
 * settings header is tied to an existing AppraisalSettings row, detail rows sit under each header,
 * and responsible-employee rows sit under each detail. Tables are created parent first, because
 * each foreign key must point at a table that already exists. The header and detail tables also
 * need AppraisalSettings, CompanyGoals, GoalTypes and MeasureTools to be present in PMS
 * beforehand. Every foreign key cascades on delete, and each foreign key column gets its own
 * non-unique index at the end.
 */
using System;
using DAL.PMS.ApplicationContext;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Migrations.PMS.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(PMSContext))]
    [Migration("20241112102435_AddAppraisalGoalSetting")]
    public partial class AddAppraisalGoalSetting : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The identity annotation makes SQL Server number AppraisalGoalSettingCode itself,
            // starting at 1 and stepping by 1, so inserts must not supply it. Created is required,
            // while ModifiedBy and Modified are nullable, so a row can be inserted without
            // modification data. GoalDescriptionOption is a plain int with no constraint, so any
            // integer is accepted.
            migrationBuilder.CreateTable(
                name: "AppraisalGoalSettings",
                schema: "PMS",
                columns: table => new
                {
                    AppraisalGoalSettingCode = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    AppraisalSettingCode = table.Column<int>(type: "int", nullable: false),
                    SeeWeightageFirst = table.Column<bool>(type: "bit", nullable: false),
                    GoalDescriptionOption = table.Column<int>(type: "int", nullable: false),
                    Created = table.Column<DateTime>(type: "datetime", nullable: false),
                    ModifiedBy = table.Column<int>(type: "int", nullable: true),
                    Modified = table.Column<DateTime>(type: "datetime", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_AppraisalGoalSettings", x => x.AppraisalGoalSettingCode);
                    // Because of the cascade, deleting an AppraisalSettings row deletes its goal
                    // setting headers. That delete then carries on to their details and
                    // responsibles through the foreign keys below.
                    table.ForeignKey(
                        name: "FK_AppraisalGoalSettings_AppraisalSettings_AppraisalSettingCode",
                        column: x => x.AppraisalSettingCode,
                        principalSchema: "PMS",
                        principalTable: "AppraisalSettings",
                        principalColumn: "AppraisalSettingCode",
                        onDelete: ReferentialAction.Cascade);
                });

            // Each row in this table is one goal line under a header. Weightage and Multiplier map
            // C# float to SQL real, which is single precision, so a value such as 0.1 is stored
            // approximately. No check limits their range.
            migrationBuilder.CreateTable(
                name: "AppraisalGoalSettingDetails",
                schema: "PMS",
                columns: table => new
                {
                    AppraisalGoalSettingDetailCode = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    AppraisalGoalSettingCode = table.Column<int>(type: "int", nullable: false),
                    GoalTypeCode = table.Column<int>(type: "int", nullable: false),
                    CompanyGoalCode = table.Column<int>(type: "int", nullable: false),
                    MeasureToolCode = table.Column<int>(type: "int", nullable: false),
                    Weightage = table.Column<float>(type: "real", nullable: false),
                    Multiplier = table.Column<float>(type: "real", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_AppraisalGoalSettingDetails", x => x.AppraisalGoalSettingDetailCode);
                    // Deleting a header removes all its detail rows and, through the responsibles
                    // foreign key, their responsible rows too.
                    table.ForeignKey(
                        name: "FK_AppraisalGoalSettingDetails_AppraisalGoalSettings_AppraisalGoalSettingCode",
                        column: x => x.AppraisalGoalSettingCode,
                        principalSchema: "PMS",
                        principalTable: "AppraisalGoalSettings",
                        principalColumn: "AppraisalGoalSettingCode",
                        onDelete: ReferentialAction.Cascade);
                    // The company goal, goal type and measure tool keys also cascade. Deleting any
                    // one of those referenced rows deletes every detail that uses it, along with
                    // that detail's responsibles.
                    table.ForeignKey(
                        name: "FK_AppraisalGoalSettingDetails_CompanyGoals_CompanyGoalCode",
                        column: x => x.CompanyGoalCode,
                        principalSchema: "PMS",
                        principalTable: "CompanyGoals",
                        principalColumn: "CompanyGoalCode",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_AppraisalGoalSettingDetails_GoalTypes_GoalTypeCode",
                        column: x => x.GoalTypeCode,
                        principalSchema: "PMS",
                        principalTable: "GoalTypes",
                        principalColumn: "GoalTypeCode",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_AppraisalGoalSettingDetails_MeasureTools_MeasureToolCode",
                        column: x => x.MeasureToolCode,
                        principalSchema: "PMS",
                        principalTable: "MeasureTools",
                        principalColumn: "MeasureToolCode",
                        onDelete: ReferentialAction.Cascade);
                });

            // Each row in this table links an employee to a detail. EmployeeNo is required and
            // limited to 20 characters, and EmployeeCode is also required. Neither column has a
            // foreign key here, so the database does not check that the employee exists.
            migrationBuilder.CreateTable(
                name: "AppraisalGoalSettingResponsibles",
                schema: "PMS",
                columns: table => new
                {
                    AppraisalGoalSettingResponsibleCode = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    AppraisalGoalSettingDetailCode = table.Column<int>(type: "int", nullable: false),
                    EmployeeNo = table.Column<string>(type: "nvarchar(20)", maxLength: 20, nullable: false),
                    EmployeeCode = table.Column<int>(type: "int", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_AppraisalGoalSettingResponsibles", x => x.AppraisalGoalSettingResponsibleCode);
                    table.ForeignKey(
                        name: "FK_AppraisalGoalSettingResponsibles_AppraisalGoalSettingDetails_AppraisalGoalSettingDetailCode",
                        column: x => x.AppraisalGoalSettingDetailCode,
                        principalSchema: "PMS",
                        principalTable: "AppraisalGoalSettingDetails",
                        principalColumn: "AppraisalGoalSettingDetailCode",
                        onDelete: ReferentialAction.Cascade);
                });

            // SQL Server does not index foreign key columns on its own. These indexes let lookups
            // by parent key and the cascading deletes avoid scanning the whole child table. None
            // of them is unique, so a header may have many details and a detail many responsibles.
            migrationBuilder.CreateIndex(
                name: "IX_AppraisalGoalSettingDetails_AppraisalGoalSettingCode",
                schema: "PMS",
                table: "AppraisalGoalSettingDetails",
                column: "AppraisalGoalSettingCode");

            migrationBuilder.CreateIndex(
                name: "IX_AppraisalGoalSettingDetails_CompanyGoalCode",
                schema: "PMS",
                table: "AppraisalGoalSettingDetails",
                column: "CompanyGoalCode");

            migrationBuilder.CreateIndex(
                name: "IX_AppraisalGoalSettingDetails_GoalTypeCode",
                schema: "PMS",
                table: "AppraisalGoalSettingDetails",
                column: "GoalTypeCode");

            migrationBuilder.CreateIndex(
                name: "IX_AppraisalGoalSettingDetails_MeasureToolCode",
                schema: "PMS",
                table: "AppraisalGoalSettingDetails",
                column: "MeasureToolCode");

            migrationBuilder.CreateIndex(
                name: "IX_AppraisalGoalSettingResponsibles_AppraisalGoalSettingDetailCode",
                schema: "PMS",
                table: "AppraisalGoalSettingResponsibles",
                column: "AppraisalGoalSettingDetailCode");

            // This index is also non-unique, so one AppraisalSettings row can own several goal
            // setting headers.
            migrationBuilder.CreateIndex(
                name: "IX_AppraisalGoalSettings_AppraisalSettingCode",
                schema: "PMS",
                table: "AppraisalGoalSettings",
                column: "AppraisalSettingCode");
        }
    }
}
