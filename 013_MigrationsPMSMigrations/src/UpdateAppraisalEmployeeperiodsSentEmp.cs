/*
 * Adds three columns to the PMS.AppraisalEmployeeperiods table when the migration is applied, and
 * drops the same three when it is rolled back. Up and Down are exact mirrors, so applying and
 * reverting leaves the table's schema as it was.
 */
using System;
using DAL.PMS.ApplicationContext;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Migrations.PMS.Migrations;

/// <inheritdoc />
[DbContext(typeof(PMSContext))]
[Migration("20241221114743_UpdateAppraisalEmployeeperiodsSentEmp")]
public partial class UpdateAppraisalEmployeeperiodsSentEmp : Migration
{
    /// <inheritdoc />
    protected override void Up(MigrationBuilder migrationBuilder)
    {
        // Non-nullable, so a default is required: existing rows receive false, and the column can
        // be added to a table that already has data.
        migrationBuilder.AddColumn<bool>(
            name: "IsSentToEmployee",
            schema: "PMS",
            table: "AppraisalEmployeeperiods",
            type: "bit",
            nullable: false,
            defaultValue: false);

        // Nullable with no default, so existing rows hold NULL.
        migrationBuilder.AddColumn<int>(
            name: "SentBy",
            schema: "PMS",
            table: "AppraisalEmployeeperiods",
            type: "int",
            nullable: true);

        // Also nullable, so rows that existed before this migration keep NULL here.
        migrationBuilder.AddColumn<DateTime>(
            name: "SentDate",
            schema: "PMS",
            table: "AppraisalEmployeeperiods",
            type: "datetime",
            nullable: true);
    }

    /// <inheritdoc />
    protected override void Down(MigrationBuilder migrationBuilder)
    {
        // Dropping discards any stored values, so a rollback loses data recorded in these columns.
        migrationBuilder.DropColumn(
            name: "IsSentToEmployee",
            schema: "PMS",
            table: "AppraisalEmployeeperiods");

        migrationBuilder.DropColumn(
            name: "SentBy",
            schema: "PMS",
            table: "AppraisalEmployeeperiods");

        migrationBuilder.DropColumn(
            name: "SentDate",
            schema: "PMS",
            table: "AppraisalEmployeeperiods");
    }
}
