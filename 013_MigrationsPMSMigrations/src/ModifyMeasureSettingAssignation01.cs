/*
 * Entity Framework Core migration that drops two audit columns from
 * Appraisal.Trgt_MeasureSettingAssignations on upgrade and re-adds them on rollback. Rollback
 * cannot restore the dropped values.
 */
using System;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Migrations.PMS.Migrations
{
    /// <inheritdoc />
    public partial class ModifyMeasureSettingAssignation01 : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Dropping the columns deletes whatever values they held.
            migrationBuilder.DropColumn(
                name: "Audit_ModificationDate",
                schema: "Appraisal",
                table: "Trgt_MeasureSettingAssignations");

            migrationBuilder.DropColumn(
                name: "Audit_ModifiedBy",
                schema: "Appraisal",
                table: "Trgt_MeasureSettingAssignations");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Both columns come back nullable, so existing rows can take them without a default
            // and read null after rollback.
            migrationBuilder.AddColumn<DateTime>(
                name: "Audit_ModificationDate",
                schema: "Appraisal",
                table: "Trgt_MeasureSettingAssignations",
                type: "datetime",
                nullable: true);

            // The SQL type here must stay int to match the AddColumn<int> CLR type.
            migrationBuilder.AddColumn<int>(
                name: "Audit_ModifiedBy",
                schema: "Appraisal",
                table: "Trgt_MeasureSettingAssignations",
                type: "int",
                nullable: true);
        }
    }
}
