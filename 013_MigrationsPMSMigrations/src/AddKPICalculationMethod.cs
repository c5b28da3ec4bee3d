/*
 * An EF Core migration for PMSContext gives each KPIElements row a calculation method by adding an
 * int column that references a new lookup table in the PMS schema. Up adds the column, then
 * creates and seeds the lookup table, indexes the column and adds a Restrict foreign key. Down
 * reverses this, removing the foreign key before the table it points to and the index before its
 * column.
 */
using DAL.PMS.ApplicationContext;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Migrations.PMS.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(PMSContext))]
    [Migration("20241031074315_AddKPICalculationMethod")]
    public partial class AddKPICalculationMethod : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Existing KPIElements rows receive 1, the first method the seed below inserts, because
            // a non-null column added to a populated table needs a value for every row.
            migrationBuilder.AddColumn<int>(
                name: "CalculationMethodCode",
                schema: "PMS",
                table: "KPIElements",
                type: "int",
                nullable: false,
                defaultValue: 1);

            // The key is an identity starting at 1 and stepping by 1, so rows inserted without an
            // explicit key get 1, 2, 3 in insertion order.
            migrationBuilder.CreateTable(
                name: "KPICalculationMethods",
                schema: "PMS",
                columns: table => new
                {
                    CalculationMethodCode = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    Name = table.Column<string>(type: "nvarchar(150)", maxLength: 150, nullable: false),
                    Arabic_Name = table.Column<string>(type: "nvarchar(150)", maxLength: 150, nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_KPICalculationMethods", x => x.CalculationMethodCode);
                });

            // Seeding runs once the table exists and before the foreign key below checks the rows.
            migrationBuilder.Sql(InsertQuery.GetInsertQueryForKPICalculationMethods());

            // Indexing the referencing column lets joins, and the restrict check when a method row
            // is deleted, seek instead of scanning KPIElements.
            migrationBuilder.CreateIndex(
                name: "IX_KPIElements_CalculationMethodCode",
                schema: "PMS",
                table: "KPIElements",
                column: "CalculationMethodCode");

            // With Restrict, a calculation method still referenced by any KPIElements row cannot
            // be deleted.
            migrationBuilder.AddForeignKey(
                name: "FK_KPIElements_KPICalculationMethods_CalculationMethodCode",
                schema: "PMS",
                table: "KPIElements",
                column: "CalculationMethodCode",
                principalSchema: "PMS",
                principalTable: "KPICalculationMethods",
                principalColumn: "CalculationMethodCode",
                onDelete: ReferentialAction.Restrict);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // The foreign key goes first because SQL Server will not drop a table that a
            // constraint still references.
            migrationBuilder.DropForeignKey(
                name: "FK_KPIElements_KPICalculationMethods_CalculationMethodCode",
                schema: "PMS",
                table: "KPIElements");

            migrationBuilder.DropTable(
                name: "KPICalculationMethods",
                schema: "PMS");

            // SQL Server will not drop a column that an index still uses, so the index is dropped
            // first.
            migrationBuilder.DropIndex(
                name: "IX_KPIElements_CalculationMethodCode",
                schema: "PMS",
                table: "KPIElements");

            // This discards every element's method code, and running Up again sets all existing
            // rows back to 1.
            migrationBuilder.DropColumn(
                name: "CalculationMethodCode",
                schema: "PMS",
                table: "KPIElements");
        }
    }
}
