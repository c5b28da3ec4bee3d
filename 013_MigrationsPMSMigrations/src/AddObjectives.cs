/*
 * Creates the Objectives table in the PMS schema, whose rows must each reference an existing
 * MeasureTools row, and indexes that reference column. Down drops the table. The foreign key
 * requires MeasureTools to exist before Up runs.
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
    [Migration("20241022124337_AddObjectives")]
    public partial class AddObjectives : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // ObjectiveCode is an identity column starting at 1 and stepping by 1, so the database
            // assigns it. Both titles are required and capped at 150 characters. The two
            // performance texts are optional, up to 500 characters.
            migrationBuilder.CreateTable(
                name: "Objectives",
                schema: "PMS",
                columns: table => new
                {
                    ObjectiveCode = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    AreaCode = table.Column<int>(type: "int", nullable: false),
                    AreaTitle = table.Column<string>(type: "nvarchar(150)", maxLength: 150, nullable: false),
                    ObjectiveTitle = table.Column<string>(type: "nvarchar(150)", maxLength: 150, nullable: false),
                    ManagerPerformance = table.Column<string>(type: "nvarchar(500)", maxLength: 500, nullable: true),
                    EmployeesPerformance = table.Column<string>(type: "nvarchar(500)", maxLength: 500, nullable: true),
                    MeasureToolCode = table.Column<int>(type: "int", nullable: false),
                    LastHstUpdateDate = table.Column<DateTime>(type: "datetime", nullable: false),
                    EditorIP = table.Column<int>(type: "int", nullable: true),
                    EditorNodeName = table.Column<string>(type: "nvarchar(max)", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Objectives", x => x.ObjectiveCode);
                    // MeasureToolCode is non-nullable, so every objective needs a tool. Restrict
                    // blocks deleting a MeasureTools row while any objective still points to it.
                    table.ForeignKey(
                        name: "FK_Objectives_MeasureTools_MeasureToolCode",
                        column: x => x.MeasureToolCode,
                        principalSchema: "PMS",
                        principalTable: "MeasureTools",
                        principalColumn: "MeasureToolCode",
                        onDelete: ReferentialAction.Restrict);
                });

            // The index is not unique, so many objectives can share one measure tool.
            migrationBuilder.CreateIndex(
                name: "IX_Objectives_MeasureToolCode",
                schema: "PMS",
                table: "Objectives",
                column: "MeasureToolCode");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping the table also removes its key, foreign key and index. MeasureTools is left
            // as it is.
            migrationBuilder.DropTable(
                name: "Objectives",
                schema: "PMS");
        }
    }
}
