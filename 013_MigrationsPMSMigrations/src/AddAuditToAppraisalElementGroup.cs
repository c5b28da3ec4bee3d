/*
 * Adds four nullable audit columns to the AppraisalElementGroup table in the Appraisal schema: two
 * user ids stored as int and two timestamps stored as datetime. Entity Framework Core runs Up to
 * apply the migration and Down to revert it. Both methods name the same schema, table and columns,
 * so a rename must be made in both.
 */
using System;
using DAL.PMS.ApplicationContext;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Migrations.PMS.Migrations
{
    [DbContext(typeof(PMSContext))]
    [Migration("20240917064801_AddAuditToAppraisalElementGroup")]
    public partial class AddAuditToAppraisalElementGroup : Migration
    {
        /// <summary>
        /// Because every column is nullable, existing rows get NULL and no default value is needed.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.AddColumn<int>(
                name: "Audit_CreatedBy",
                schema: "Appraisal",
                table: "AppraisalElementGroup",
                type: "int",
                nullable: true);

            // The explicit datetime type replaces whatever store type the provider would otherwise
            // choose for DateTime.
            migrationBuilder.AddColumn<DateTime>(
                name: "Audit_CreationDate",
                schema: "Appraisal",
                table: "AppraisalElementGroup",
                type: "datetime",
                nullable: true);

            migrationBuilder.AddColumn<DateTime>(
                name: "Audit_ModificationDate",
                schema: "Appraisal",
                table: "AppraisalElementGroup",
                type: "datetime",
                nullable: true);

            migrationBuilder.AddColumn<int>(
                name: "Audit_ModifiedBy",
                schema: "Appraisal",
                table: "AppraisalElementGroup",
                type: "int",
                nullable: true);
        }

        /// <summary>
        /// Dropping the columns discards any audit values recorded since Up ran.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropColumn(
                name: "Audit_CreatedBy",
                schema: "Appraisal",
                table: "AppraisalElementGroup");

            migrationBuilder.DropColumn(
                name: "Audit_CreationDate",
                schema: "Appraisal",
                table: "AppraisalElementGroup");

            migrationBuilder.DropColumn(
                name: "Audit_ModificationDate",
                schema: "Appraisal",
                table: "AppraisalElementGroup");

            migrationBuilder.DropColumn(
                name: "Audit_ModifiedBy",
                schema: "Appraisal",
                table: "AppraisalElementGroup");
        }
    }
}
