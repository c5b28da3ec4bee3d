/*
 * Adds a join table in the PMS schema that links competencies to competency types, each row
 * pairing one competency code with one competency type code. Up builds the table with its
 * surrogate key, two foreign keys and an index per link column; Down removes the table again.
 */
using DAL.PMS.ApplicationContext;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Migrations.PMS.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(PMSContext))]
    [Migration("20250617101702_AddCompetencyCompetencyType")]
    public partial class AddCompetencyCompetencyType : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // ID is an identity column starting at 1 and stepping by 1. No unique constraint
            // covers the code pair, so the same competency and type can be linked more than once.
            migrationBuilder.CreateTable(
                name: "CompetencyCompetencyTypes",
                schema: "PMS",
                columns: table => new
                {
                    ID = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    CompetencyCode = table.Column<int>(type: "int", nullable: false),
                    CompetencyTypeCode = table.Column<int>(type: "int", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_CompetencyCompetencyTypes", x => x.ID);
                    // With Restrict, deleting a competency that still has rows here fails until
                    // those rows are removed.
                    table.ForeignKey(
                        name: "FK_CompetencyCompetencyTypes_Competencies_CompetencyCode",
                        column: x => x.CompetencyCode,
                        principalSchema: "PMS",
                        principalTable: "Competencies",
                        principalColumn: "CompetencyCode",
                        onDelete: ReferentialAction.Restrict);
                    // Restrict likewise blocks deleting a competency type that still has links
                    // here.
                    table.ForeignKey(
                        name: "FK_CompetencyCompetencyTypes_CompetencyTypes_CompetencyTypeCode",
                        column: x => x.CompetencyTypeCode,
                        principalSchema: "PMS",
                        principalTable: "CompetencyTypes",
                        principalColumn: "CompetencyTypeCode",
                        onDelete: ReferentialAction.Restrict);
                });

            // Indexing each link column separately serves lookups from either side and the
            // foreign-key checks when a principal row is deleted.
            migrationBuilder.CreateIndex(
                name: "IX_CompetencyCompetencyTypes_CompetencyCode",
                schema: "PMS",
                table: "CompetencyCompetencyTypes",
                column: "CompetencyCode");

            migrationBuilder.CreateIndex(
                name: "IX_CompetencyCompetencyTypes_CompetencyTypeCode",
                schema: "PMS",
                table: "CompetencyCompetencyTypes",
                column: "CompetencyTypeCode");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping the table removes its keys and indexes with it, so Down needs no separate
            // drop calls.
            migrationBuilder.DropTable(
                name: "CompetencyCompetencyTypes",
                schema: "PMS");
        }
    }
}
