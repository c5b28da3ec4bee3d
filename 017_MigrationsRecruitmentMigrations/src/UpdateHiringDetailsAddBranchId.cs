/*
 * Adds a nullable integer BranchId column to dbo.Rec_HirinigDetails when the migration is applied
 * and drops it on rollback; the attributes tie it to RecruitmentContext and to its migration
 * identifier.
 */
using DAL.Recruitment.ApplicationContext;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Metadata;

#nullable disable

namespace Migrations.Recruitment.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(RecruitmentContext))]
    [Migration("20250717131205_UpdateHiringDetailsAddBranchId")]
    public partial class UpdateHiringDetailsAddBranchId : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Nullable, so rows already in the table get NULL instead of needing a default value.
            migrationBuilder.AddColumn<int>(
                name: "BranchId",
                table: "Rec_HirinigDetails",
                type: "int",
                schema: "dbo",
                nullable: true);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Rolling back deletes any BranchId values saved since Up ran.
            migrationBuilder.DropColumn(
                name: "BranchId",
                table: "Rec_HirinigDetails",
                schema: "dbo");
        }
    }
}
