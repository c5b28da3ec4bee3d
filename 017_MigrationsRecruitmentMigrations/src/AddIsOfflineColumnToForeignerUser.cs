/*
 * Adds a non-nullable boolean IsOffline column to dbo.ForeignerUser in the recruitment database
 * and removes it on rollback.
 */
namespace Migrations.Recruitment.Migrations;

using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;
using DAL.Recruitment.ApplicationContext;



#nullable disable

/// <inheritdoc />

[DbContext(typeof(RecruitmentContext))]
[Migration("20250909130637_AddIsOfflineColumnToForeignerUser")]
public partial class AddIsOfflineColumnToForeignerUser : Migration
{
    protected override void Up(MigrationBuilder migrationBuilder)
    {
        // Rows already in the table get false from the default, which SQL Server needs in order to
        // add a non-nullable column.
        migrationBuilder.AddColumn<bool>(
            name: "IsOffline",
            table: "ForeignerUser",
            type: "bit",
            nullable: false,
            schema: "dbo",
            defaultValue: false);
    }

    protected override void Down(MigrationBuilder migrationBuilder)
    {
        // Rolling back loses any IsOffline values stored meanwhile.
        migrationBuilder.DropColumn(
            name: "IsOffline",
            table: "ForeignerUser",
            schema: "dbo");
    }
}
