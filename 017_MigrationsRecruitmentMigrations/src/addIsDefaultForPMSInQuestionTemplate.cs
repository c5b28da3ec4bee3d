/*
 * Adds a non-nullable boolean column, IsDefaultForPMS, to the Rec_QuestionTemplate table and
 * removes it again when the migration is reverted. Entity Framework Core runs Up when applying the
 * migration and Down when rolling it back.
 */
#pragma warning disable CA1814 // Prefer jagged arrays over multidimensional
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;
using Microsoft.EntityFrameworkCore.Internal;
using Microsoft.EntityFrameworkCore;
using DAL.Recruitment.ApplicationContext;
#nullable disable

namespace Migrations.Recruitment.Migrations
{
    /// <inheritdoc />
    [Microsoft.EntityFrameworkCore.Infrastructure.DbContext(typeof(DAL.Recruitment.ApplicationContext.RecruitmentContext))]
    [Microsoft.EntityFrameworkCore.Migrations.Migration("20251106092054_addIsDefaultForPMSInQuestionTemplate")]
    public partial class addIsDefaultForPMSInQuestionTemplate : Microsoft.EntityFrameworkCore.Migrations.Migration
    {
        /// <inheritdoc />
        protected override void Up(Microsoft.EntityFrameworkCore.Migrations.MigrationBuilder migrationBuilder)
        {
            // The SQL default of 0 fills existing rows with false. Without it, adding a NOT NULL
            // column to a table that already has rows would fail.
            migrationBuilder.AddColumn<bool>(
                name: "IsDefaultForPMS",
                table: "Rec_QuestionTemplate",
                type: "bit",
                nullable: false,
                defaultValueSql: "((0))");
        }

        /// <inheritdoc />
        protected override void Down(Microsoft.EntityFrameworkCore.Migrations.MigrationBuilder migrationBuilder)
        {
            // Dropping the column discards its stored flags, so reapplying Up resets every row to
            // 0.
            migrationBuilder.DropColumn(
                name: "IsDefaultForPMS",
                table: "Rec_QuestionTemplate");
        }
    }
}
#pragma warning restore CA1814 // Prefer jagged arrays over multidimensional
