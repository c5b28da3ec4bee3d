using DAL.AdditionalHR.ApplicationContext;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Migrations.Operations.Builders;

#nullable disable

namespace Migrations.AdditionalHR.Migrations
{
    [DbContext(typeof(AdditionalHRContext))]
    [Migration("20251102122406_OrientationFiles")]
    public partial class OrientationFiles : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.CreateTable(
                name: "OrientationFiles",
                columns: table => new
                {
                    OrientationFileCode = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    OrientationCode = table.Column<int>(type: "int", nullable: false),
                    FileDescriptionAr = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    FileDescriptionEn = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    FileName = table.Column<string>(type: "nvarchar(500)", maxLength: 500, nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_OrientationFiles", x => x.OrientationFileCode);
                    table.ForeignKey(
                        name: "FK_OrientationFiles_Orientations",
                        column: x => x.OrientationCode,
                        principalTable: "Orientations",
                        principalColumn: "OrientationCode");
                });

            migrationBuilder.CreateIndex(
                name: "IX_OrientationFiles_OrientationCode",
                table: "OrientationFiles",
                column: "OrientationCode");
        }
    }
}
