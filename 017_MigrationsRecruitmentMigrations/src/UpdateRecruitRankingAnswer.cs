/*
 * Applies a schema change to the dbo tables Rec_RecruitRankingAnswer and Rec_RankingAnswer. Up
 * removes each table's IsTrue column and renames StepNumber to RankingAnswerCorrect, while Down
 * renames the column back and recreates IsTrue. Both tables receive the same steps, so they keep
 * the same shape after either direction.
 */
#pragma warning disable
using Microsoft.EntityFrameworkCore.Infrastructure;
using DAL.Recruitment.ApplicationContext;

using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore;


#nullable disable

namespace Migrations.Recruitment.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(RecruitmentContext))]
    [Migration("20251007083451_UpdateRecruitRankingAnswer")]
    public partial class UpdateRecruitRankingAnswer : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Dropping the column discards every stored IsTrue value, and Down cannot recover
            // them.
            migrationBuilder.DropColumn(
                name: "IsTrue",
                table: "Rec_RecruitRankingAnswer",
                schema: "dbo");

            migrationBuilder.DropColumn(
                name: "IsTrue",
                table: "Rec_RankingAnswer",
                schema: "dbo");

            // A rename keeps the column's type and existing values, so the former step numbers now
            // appear under the new name.
            migrationBuilder.RenameColumn(
                name: "StepNumber",
                table: "Rec_RecruitRankingAnswer",
                newName: "RankingAnswerCorrect",
                schema: "dbo");

            migrationBuilder.RenameColumn(
                name: "StepNumber",
                table: "Rec_RankingAnswer",
                newName: "RankingAnswerCorrect",
                schema: "dbo");
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.RenameColumn(
                name: "RankingAnswerCorrect",
                table: "Rec_RecruitRankingAnswer",
                newName: "StepNumber",
                schema: "dbo");

            migrationBuilder.RenameColumn(
                name: "RankingAnswerCorrect",
                table: "Rec_RankingAnswer",
                newName: "StepNumber",
                schema: "dbo");

            // Because the column is non-nullable, the default of false fills it for every existing
            // row, so after a rollback every answer reads IsTrue = false.
            migrationBuilder.AddColumn<bool>(
                name: "IsTrue",
                table: "Rec_RecruitRankingAnswer",
                type: "bit",
                schema: "dbo",
                nullable: false,
                defaultValue: false);

            migrationBuilder.AddColumn<bool>(
                name: "IsTrue",
                table: "Rec_RankingAnswer",
                type: "bit",
                schema: "dbo",
                nullable: false,
                defaultValue: false);
        }
    }
}
