using DAL.AdditionalHR.ApplicationContext;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Migrations.AdditionalHR.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(AdditionalHRContext))]
    [Migration("20251102131542_OrientationsFilesSubtitle")]
    public partial class OrientationsFilesSubtitle : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.CreateTable(
                name: "OrientationsFilesSubtitle",
                columns: table => new
                {
                    FileTranslationCode = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    OrientationFileCode = table.Column<int>(type: "int", nullable: false),
                    FileName = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    LanguageId = table.Column<int>(type: "int", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK__Orientat__1502A8388A43849C", x => x.FileTranslationCode);
                    table.ForeignKey(
                        name: "FK__Orientati__Orien__319A94C7",
                        column: x => x.OrientationFileCode,
                        principalTable: "OrientationFiles",
                        principalColumn: "OrientationFileCode");
                });

            migrationBuilder.CreateIndex(
                name: "IX_OrientationsFilesSubtitle_OrientationFileCode",
                table: "OrientationsFilesSubtitle",
                column: "OrientationFileCode");
        }
    }
}
