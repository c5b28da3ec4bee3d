/*
 * Applies an Entity Framework Core schema change in the PMS schema. Up adds a non-nullable flag
 * column to KPIElements and creates a table linking KPI elements to user type codes, with a
 * foreign key and an index. Down removes both, dropping the table before the column.
 */
using DAL.PMS.ApplicationContext;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Migrations.PMS.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(PMSContext))]
    [Migration("20241029084337_KPIElementUserType")]
    public partial class KPIElementUserType : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The false default gives every existing KPIElements row a value, which the
            // non-nullable column requires.
            migrationBuilder.AddColumn<bool>(
                name: "ISEnableReferenceRequest",
                schema: "PMS",
                table: "KPIElements",
                type: "bit",
                nullable: false,
                defaultValue: false);

            // The key column is an identity that starts at 1 and steps by 1. UserTypeCode gets no
            // foreign key here.
            migrationBuilder.CreateTable(
                name: "KPIElementUserType",
                schema: "PMS",
                columns: table => new
                {
                    KPIElementUserTypeCode = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    KPIElementCode = table.Column<int>(type: "int", nullable: false),
                    UserTypeCode = table.Column<int>(type: "int", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_KPIElementUserType", x => x.KPIElementUserTypeCode);
                    // Restrict makes deleting a KPIElements row fail while rows here still point
                    // to it.
                    table.ForeignKey(
                        name: "FK_KPIElementUserType_KPIElements_KPIElementCode",
                        column: x => x.KPIElementCode,
                        principalSchema: "PMS",
                        principalTable: "KPIElements",
                        principalColumn: "KPIElementCode",
                        onDelete: ReferentialAction.Restrict);
                });

            // Indexes the foreign key column for lookups by KPI element.
            migrationBuilder.CreateIndex(
                name: "IX_KPIElementUserType_KPIElementCode",
                schema: "PMS",
                table: "KPIElementUserType",
                column: "KPIElementCode");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping the table also removes its key, foreign key and index.
            migrationBuilder.DropTable(
                name: "KPIElementUserType",
                schema: "PMS");

            // Stored flag values are lost. Running Up again resets every row to false.
            migrationBuilder.DropColumn(
                name: "ISEnableReferenceRequest",
                schema: "PMS",
                table: "KPIElements");
        }
    }
}
