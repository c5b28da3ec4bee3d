/*
 * Changes the ActionDate column of Appraisal.Trgt_MeasureSettingAssignationHistory from date to
 * datetime, so history rows can hold a time of day; Down reverses it.
 */
using System;
using Microsoft.EntityFrameworkCore.Migrations;

namespace Migrations.PMS.Migrations
{
    public partial class ModifyMeasureSettingAssignationHistory01 : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The column stays non-nullable in both directions and its CLR type stays DateTime, so
            // only the SQL type changes.
            migrationBuilder.AlterColumn<DateTime>(
                name: "ActionDate",
                schema: "Appraisal",
                table: "Trgt_MeasureSettingAssignationHistory",
                type: "datetime",
                nullable: false,
                oldClrType: typeof(DateTime),
                oldType: "date");
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Converting back to date drops the time part of every stored value.
            migrationBuilder.AlterColumn<DateTime>(
                name: "ActionDate",
                schema: "Appraisal",
                table: "Trgt_MeasureSettingAssignationHistory",
                type: "date",
                nullable: false,
                oldClrType: typeof(DateTime),
                oldType: "datetime");
        }
    }
}
