/*
 * Defines an Entity Framework Core migration for PMSContext that adds the PMS.CompanyGoals table,
 * each row tied to a row in PMS.MeasureTools. Up creates the table with its key, foreign key and
 * an index on the foreign key column, and Down undoes it by dropping the table. The timestamped
 * Migration attribute sets where this step falls among the context's other migrations.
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
    [Migration("20241021131733_AddCompanyGoals")]
    public partial class AddCompanyGoals : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // CompanyGoalCode is an identity column starting at 1 and rising by 1. Title and
            // Description are required and capped at 150 characters. The Rec columns are required,
            // while the Mod columns allow null.
            migrationBuilder.CreateTable(
                name: "CompanyGoals",
                schema: "PMS",
                columns: table => new
                {
                    CompanyGoalCode = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    MeasureToolCode = table.Column<int>(type: "int", nullable: false),
                    Title = table.Column<string>(type: "nvarchar(150)", maxLength: 150, nullable: false),
                    Description = table.Column<string>(type: "nvarchar(150)", maxLength: 150, nullable: false),
                    ExternalDocument = table.Column<string>(type: "nvarchar(500)", maxLength: 500, nullable: true),
                    SystemDocument = table.Column<string>(type: "nvarchar(500)", maxLength: 500, nullable: true),
                    RecUserCode = table.Column<int>(type: "int", nullable: false),
                    RecDatetime = table.Column<DateTime>(type: "datetime", nullable: false),
                    ModUserCode = table.Column<int>(type: "int", nullable: true),
                    ModDatetime = table.Column<DateTime>(type: "datetime", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_CompanyGoals", x => x.CompanyGoalCode);
                    // MeasureToolCode is non-nullable, so every goal must point at an existing
                    // measure tool. Restrict makes deleting a still-referenced MeasureTools row
                    // fail instead of removing its goals.
                    table.ForeignKey(
                        name: "FK_CompanyGoals_MeasureTools_MeasureToolCode",
                        column: x => x.MeasureToolCode,
                        principalSchema: "PMS",
                        principalTable: "MeasureTools",
                        principalColumn: "MeasureToolCode",
                        onDelete: ReferentialAction.Restrict);
                });

            // Indexes the foreign key column so lookups of goals by measure tool, and the check
            // run when a MeasureTools row is deleted, avoid a full table scan.
            migrationBuilder.CreateIndex(
                name: "IX_CompanyGoals_MeasureToolCode",
                schema: "PMS",
                table: "CompanyGoals",
                column: "MeasureToolCode");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping the table also removes its key, foreign key and index, so they need no
            // separate drop calls; MeasureTools is left unchanged.
            migrationBuilder.DropTable(
                name: "CompanyGoals",
                schema: "PMS");
        }
    }
}
