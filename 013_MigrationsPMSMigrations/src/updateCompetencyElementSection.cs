/*
 * Entity Framework Core migration that drops the boolean ForAllPosition column from
 * PMS.CompetencyElementSections on upgrade and adds it back on rollback.
 */
using DAL.PMS.ApplicationContext;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Migrations.PMS.Migrations
{
    /// <inheritdoc />
    public partial class updateCompetencyElementSection : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Dropping the column discards every stored value in it.
            migrationBuilder.DropColumn(
                name: "ForAllPosition",
                schema: "PMS",
                table: "CompetencyElementSections");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Because the restored column is non-nullable, existing rows receive the default false
            // rather than their earlier values.
            migrationBuilder.AddColumn<bool>(
                name: "ForAllPosition",
                schema: "PMS",
                table: "CompetencyElementSections",
                type: "bit",
                nullable: false,
                defaultValue: false);
        }
    }
}
