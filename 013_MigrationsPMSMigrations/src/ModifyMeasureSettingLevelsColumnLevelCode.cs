/*
 * Changes LevelCode in Appraisal.Trgt_MeasureSettingLevels from a non-nullable nvarchar(200) to a
 * non-nullable tinyint, matching the byte property in the model snapshot.
 */
using Microsoft.EntityFrameworkCore.Migrations;

namespace Migrations.PMS.Migrations
{
    public partial class ModifyMeasureSettingLevelsColumnLevelCode : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // SQL Server converts existing rows in place, so every stored value must parse as a
            // whole number from 0 to 255 or the alteration fails.
            migrationBuilder.AlterColumn<byte>(
                name: "LevelCode",
                schema: "Appraisal",
                table: "Trgt_MeasureSettingLevels",
                type: "tinyint",
                nullable: false,
                oldClrType: typeof(string),
                oldType: "nvarchar(200)",
                oldMaxLength: 200);
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Any tinyint value fits as text in nvarchar(200).
            migrationBuilder.AlterColumn<string>(
                name: "LevelCode",
                schema: "Appraisal",
                table: "Trgt_MeasureSettingLevels",
                type: "nvarchar(200)",
                maxLength: 200,
                nullable: false,
                oldClrType: typeof(byte),
                oldType: "tinyint");
        }
    }
}
