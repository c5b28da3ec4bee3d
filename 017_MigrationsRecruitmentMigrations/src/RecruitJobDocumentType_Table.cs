/*
 * Creates a link table that pairs recruit jobs with document types, keyed by its own identity
 * column, and Down removes it again. Up builds the table with its key and two foreign keys, then
 * adds one index per foreign key column. Both parent tables, Rec_RecruitJob and DocumentsTypes,
 * must already exist in dbo before Up runs, since the foreign keys reference them.
 */
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Infrastructure;
using DAL.Recruitment.ApplicationContext;

#nullable disable

namespace Migrations.Recruitment.Migrations
{
    [DbContext(typeof(RecruitmentContext))]
    [Migration("20260215090007_RecruitJobDocumentType_Table")]
    public partial class RecruitJobDocumentType_Table : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The key column is an identity seeded at 1 and stepping by 1, so the database assigns
            // it and inserts leave it out.
            migrationBuilder.CreateTable(
                name: "Rec_RecruitJobDocumentType",
                schema: "dbo",
                columns: table => new
                {
                    RecruitJobDocumentTypeCode = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    RecruitJobCode = table.Column<int>(type: "int", nullable: false),
                    DocumentTypeCode = table.Column<int>(type: "int", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Rec_RecruitJobDocumentType", x => x.RecruitJobDocumentTypeCode);
                    // With Cascade, deleting a row from DocumentsTypes also deletes every link row
                    // that points to it.
                    table.ForeignKey(
                        name: "FK_Rec_RecruitJobDocumentType_DocumentsTypes_DocumentTypeCode",
                        column: x => x.DocumentTypeCode,
                        principalSchema: "dbo",
                        principalTable: "DocumentsTypes",
                        principalColumn: "DocumentTypeCode",
                        onDelete: ReferentialAction.Cascade);
                    // Deleting a recruit job likewise deletes its link rows, and the document type
                    // rows stay.
                    table.ForeignKey(
                        name: "FK_Rec_RecruitJobDocumentType_Rec_RecruitJob_RecruitJobCode",
                        column: x => x.RecruitJobCode,
                        principalSchema: "dbo",
                        principalTable: "Rec_RecruitJob",
                        principalColumn: "RecruitJobCode",
                        onDelete: ReferentialAction.Cascade);
                });

            // These indexes are created after CreateTable because they need the table. They speed
            // up lookups and cascade deletes by either foreign key.
            migrationBuilder.CreateIndex(
                name: "IX_Rec_RecruitJobDocumentType_DocumentTypeCode",
                schema: "dbo",
                table: "Rec_RecruitJobDocumentType",
                column: "DocumentTypeCode");

            migrationBuilder.CreateIndex(
                name: "IX_Rec_RecruitJobDocumentType_RecruitJobCode",
                schema: "dbo",
                table: "Rec_RecruitJobDocumentType",
                column: "RecruitJobCode");

        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping the table also removes its indexes and foreign keys, so Down needs no
            // separate drop calls.
            migrationBuilder.DropTable(
                name: "Rec_RecruitJobDocumentType",
                schema: "dbo");
        }
    }
}
