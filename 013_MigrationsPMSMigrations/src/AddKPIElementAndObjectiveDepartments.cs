/*
 * Applies an Entity Framework Core schema change to the PMS schema of the PMSContext database. It
 * adds a non-nullable IsGeneral flag to Objectives and KPIElements and creates two link tables
 * that pair a department code with a KPI element or an objective. It then runs a SQL script built
 * by InsertQuery. Down drops the link tables first and then the two columns.
 */
using DAL.PMS.ApplicationContext;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Migrations.PMS.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(PMSContext))]
    [Migration("20241231130508_AddKPIElementAndObjectiveDepartments")]
    public partial class AddKPIElementAndObjectiveDepartments : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The column is non-nullable, so existing rows need a value when it is added. The
            // default false fills every current row.
            migrationBuilder.AddColumn<bool>(
                name: "IsGeneral",
                schema: "PMS",
                table: "Objectives",
                type: "bit",
                nullable: false,
                defaultValue: false);

            migrationBuilder.AddColumn<bool>(
                name: "IsGeneral",
                schema: "PMS",
                table: "KPIElements",
                type: "bit",
                nullable: false,
                defaultValue: false);

            // The link row has its own identity key starting at 1, so one KPI element can be
            // linked to many departments. DepartmentCode has no foreign key here, so the database
            // does not check it against any table. KPIElementCode is nvarchar(20) to match the
            // column it references.
            migrationBuilder.CreateTable(
                name: "KPIElementDepartments",
                schema: "PMS",
                columns: table => new
                {
                    KPIElementDepartmentCode = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    DepartmentCode = table.Column<int>(type: "int", nullable: false),
                    KPIElementCode = table.Column<string>(type: "nvarchar(20)", maxLength: 20, nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_KPIElementDepartments", x => x.KPIElementDepartmentCode);
                    // Restrict makes deleting a KPIElement fail while any department link still
                    // points at it. Remove the links first.
                    table.ForeignKey(
                        name: "FK_KPIElementDepartments_KPIElements_KPIElementCode",
                        column: x => x.KPIElementCode,
                        principalSchema: "PMS",
                        principalTable: "KPIElements",
                        principalColumn: "KPIElementCode",
                        onDelete: ReferentialAction.Restrict);
                });

            // Same layout as KPIElementDepartments, applied to Objectives through ObjectiveCode.
            migrationBuilder.CreateTable(
                name: "ObjectiveDepartments",
                schema: "PMS",
                columns: table => new
                {
                    ObjectiveDepartmentCode = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    DepartmentCode = table.Column<int>(type: "int", nullable: false),
                    ObjectiveCode = table.Column<string>(type: "nvarchar(20)", maxLength: 20, nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_ObjectiveDepartments", x => x.ObjectiveDepartmentCode);
                    table.ForeignKey(
                        name: "FK_ObjectiveDepartments_Objectives_ObjectiveCode",
                        column: x => x.ObjectiveCode,
                        principalSchema: "PMS",
                        principalTable: "Objectives",
                        principalColumn: "ObjectiveCode",
                        onDelete: ReferentialAction.Restrict);
                });

            // Indexes the foreign key column, so lookups and joins from a KPI element to its
            // department rows do not scan the whole table.
            migrationBuilder.CreateIndex(
                name: "IX_KPIElementDepartments_KPIElementCode",
                schema: "PMS",
                table: "KPIElementDepartments",
                column: "KPIElementCode");

            migrationBuilder.CreateIndex(
                name: "IX_ObjectiveDepartments_ObjectiveCode",
                schema: "PMS",
                table: "ObjectiveDepartments",
                column: "ObjectiveCode");

            // This step runs last, so the script can refer to the IsGeneral columns and link
            // tables created above.
            migrationBuilder.Sql(InsertQuery.GetUpdateQueryForKPIElementAndObjectiveIsGeneral());
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Down has no SQL step to reverse the script from Up. Dropping the tables and columns
            // removes whatever data they held.
            migrationBuilder.DropTable(
                name: "KPIElementDepartments",
                schema: "PMS");

            migrationBuilder.DropTable(
                name: "ObjectiveDepartments",
                schema: "PMS");

            migrationBuilder.DropColumn(
                name: "IsGeneral",
                schema: "PMS",
                table: "Objectives");

            migrationBuilder.DropColumn(
                name: "IsGeneral",
                schema: "PMS",
                table: "KPIElements");
        }
    }
}
