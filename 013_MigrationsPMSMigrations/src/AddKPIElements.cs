/*
 * Adds a KPIElements table to the PMS schema when applied and removes it when rolled back. Up
 * creates the table with its key and a required link to MeasureTools, then indexes that link; Down
 * drops the table.
 */
using System;
using DAL.PMS.ApplicationContext;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Migrations.PMS.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(PMSContext))]
    [Migration("20241023064237_AddKPIElements")]
    public partial class AddKPIElements : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // KPIElementCode is generated by SQL Server (identity seed 1, step 1), while
            // KPIElementID is a separate required int with no uniqueness rule here. Inserts must
            // supply the name, description, KPIElementID, MeasureToolCode and Createdby.
            migrationBuilder.CreateTable(
                name: "KPIElements",
                schema: "PMS",
                columns: table => new
                {
                    KPIElementCode = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    KPIElementID = table.Column<int>(type: "int", nullable: false),
                    KPIElementName = table.Column<string>(type: "nvarchar(150)", maxLength: 150, nullable: false),
                    KPIElementDescription = table.Column<string>(type: "nvarchar(150)", maxLength: 150, nullable: false),
                    Grouping = table.Column<string>(type: "nvarchar(500)", maxLength: 500, nullable: true),
                    Definition = table.Column<string>(type: "nvarchar(500)", maxLength: 500, nullable: true),
                    MeasureToolCode = table.Column<int>(type: "int", nullable: false),
                    Createdby = table.Column<int>(type: "int", nullable: false),
                    Modifiedby = table.Column<int>(type: "int", nullable: true),
                    Modifiedon = table.Column<DateTime>(type: "datetime", nullable: true)
                },
                constraints: table =>
                {
                    // The key is the generated code, not KPIElementID.
                    table.PrimaryKey("PK_KPIElements", x => x.KPIElementCode);
                    // MeasureTools must already exist in PMS for this to apply. With Restrict,
                    // deleting a measure tool that any KPI element still references fails.
                    table.ForeignKey(
                        name: "FK_KPIElements_MeasureTools_MeasureToolCode",
                        column: x => x.MeasureToolCode,
                        principalSchema: "PMS",
                        principalTable: "MeasureTools",
                        principalColumn: "MeasureToolCode",
                        onDelete: ReferentialAction.Restrict);
                });

            // A plain, non-unique index, so many KPI elements may share one measure tool.
            migrationBuilder.CreateIndex(
                name: "IX_KPIElements_MeasureToolCode",
                schema: "PMS",
                table: "KPIElements",
                column: "MeasureToolCode");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping the table also removes its key, foreign key, index and all rows, so none
            // are dropped separately.
            migrationBuilder.DropTable(
                name: "KPIElements",
                schema: "PMS");
        }
    }
}
