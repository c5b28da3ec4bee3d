/*
 * Swaps the link table that pairs competency elements with competency types for one that pairs
 * competency elements with competencies, inside the PMS schema of the SQL Server database behind
 * PMSContext. Up drops CompetencyElementTypes and then builds CompetencyElementCompetencies with
 * its keys and indexes. Down undoes each step in reverse order. Neither direction copies rows
 * between the two tables, so the link rows of the dropped table do not survive.
 */
using DAL.PMS.ApplicationContext;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Migrations.PMS.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(PMSContext))]
    [Migration("20241105121201_UpdateCompetencyElementAddCompetency")]
    public partial class UpdateCompetencyElementAddCompetency : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // This runs before the new table is created, and dropping it discards every existing
            // element-to-type pairing.
            migrationBuilder.DropTable(
                name: "CompetencyElementTypes",
                schema: "PMS");

            // Each row links one competency to one competency element. Nothing here makes that
            // pair unique, so the same pairing can be stored more than once under different keys.
            migrationBuilder.CreateTable(
                name: "CompetencyElementCompetencies",
                schema: "PMS",
                columns: table => new
                {
                    CompetencyElementCompetencyCode = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    CompetencyCode = table.Column<int>(type: "int", nullable: false),
                    CompetencyElementCode = table.Column<int>(type: "int", nullable: false)
                },
                constraints: table =>
                {
                    // The surrogate key is an identity column with seed 1 and step 1, so the first
                    // inserted row gets 1 and the next gets 2.
                    table.PrimaryKey("PK_CompetencyElementCompetencies", x => x.CompetencyElementCompetencyCode);
                    // With Restrict, deleting a Competencies row fails while any link row still
                    // references it. Removing a competency means deleting its links first.
                    table.ForeignKey(
                        name: "FK_CompetencyElementCompetencies_Competencies_CompetencyCode",
                        column: x => x.CompetencyCode,
                        principalSchema: "PMS",
                        principalTable: "Competencies",
                        principalColumn: "CompetencyCode",
                        onDelete: ReferentialAction.Restrict);
                    // Restrict applies here too, so a competency element cannot be deleted while
                    // link rows still point at it.
                    table.ForeignKey(
                        name: "FK_CompetencyElementCompetencies_CompetencyElements_CompetencyElementCode",
                        column: x => x.CompetencyElementCode,
                        principalSchema: "PMS",
                        principalTable: "CompetencyElements",
                        principalColumn: "CompetencyElementCode",
                        onDelete: ReferentialAction.Restrict);
                });

            // This index serves lookups of elements by competency and the foreign-key check when a
            // competency is deleted.
            migrationBuilder.CreateIndex(
                name: "IX_CompetencyElementCompetencies_CompetencyCode",
                schema: "PMS",
                table: "CompetencyElementCompetencies",
                column: "CompetencyCode");

            // This index serves the reverse lookup of competencies by element and the check when
            // an element is deleted.
            migrationBuilder.CreateIndex(
                name: "IX_CompetencyElementCompetencies_CompetencyElementCode",
                schema: "PMS",
                table: "CompetencyElementCompetencies",
                column: "CompetencyElementCode");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Down drops the new table first, and every element-to-competency link is lost with
            // it.
            migrationBuilder.DropTable(
                name: "CompetencyElementCompetencies",
                schema: "PMS");

            // Only the old table's structure comes back, empty, with the same identity, keys and
            // Restrict rules it had before. This needs the CompetencyTypes and CompetencyElements
            // tables to still exist.
            migrationBuilder.CreateTable(
                name: "CompetencyElementTypes",
                schema: "PMS",
                columns: table => new
                {
                    CompetencyElementTypeCode = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    CompetencyElementCode = table.Column<int>(type: "int", nullable: false),
                    CompetencyTypeCode = table.Column<int>(type: "int", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_CompetencyElementTypes", x => x.CompetencyElementTypeCode);
                    table.ForeignKey(
                        name: "FK_CompetencyElementTypes_CompetencyElements_CompetencyElementCode",
                        column: x => x.CompetencyElementCode,
                        principalSchema: "PMS",
                        principalTable: "CompetencyElements",
                        principalColumn: "CompetencyElementCode",
                        onDelete: ReferentialAction.Restrict);
                    table.ForeignKey(
                        name: "FK_CompetencyElementTypes_CompetencyTypes_CompetencyTypeCode",
                        column: x => x.CompetencyTypeCode,
                        principalSchema: "PMS",
                        principalTable: "CompetencyTypes",
                        principalColumn: "CompetencyTypeCode",
                        onDelete: ReferentialAction.Restrict);
                });

            // Both indexes are rebuilt under their old names so the schema matches its state
            // before Up ran.
            migrationBuilder.CreateIndex(
                name: "IX_CompetencyElementTypes_CompetencyElementCode",
                schema: "PMS",
                table: "CompetencyElementTypes",
                column: "CompetencyElementCode");

            migrationBuilder.CreateIndex(
                name: "IX_CompetencyElementTypes_CompetencyTypeCode",
                schema: "PMS",
                table: "CompetencyElementTypes",
                column: "CompetencyTypeCode");
        }
    }
}
