/*
 * Adds the same four audit columns (Audit_CreatedBy, Audit_CreationDate, Audit_ModificationDate,
 * Audit_ModifiedBy) to twelve Rec_ tables, and removes them again on rollback. It is an Entity
 * Framework Core migration tied to RecruitmentContext by its DbContext attribute, and the id in
 * its Migration attribute decides where it runs among the other migrations and is recorded once
 * applied. The two creation columns are NOT NULL with server-side defaults so that rows already in
 * the tables can be filled. The two modification columns are nullable and start out empty. Down
 * drops exactly the 48 columns that Up adds, with the same table and schema arguments, so any
 * change to one method has to be mirrored in the other.
 */
using System;
using DAL.Recruitment.ApplicationContext;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Migrations.Recruitment.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(RecruitmentContext))]
    [Migration("20221227095445_AddLockupTablesWithAudit")]
    public partial class AddLockupTablesWithAudit : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Adding a NOT NULL column to a table that already has rows only works because a
            // default is supplied: SQL Server writes the default into every existing row, so each
            // of them gets 1 here. The default also stays on the column, so a later insert that
            // leaves this column out gets 1 as well. Without defaultValueSql, the ALTER would fail
            // on any non-empty table.
            migrationBuilder.AddColumn<int>(
                name: "Audit_CreatedBy",
                schema: "dbo",
                table: "Rec_WorkSite",
                type: "int",
                nullable: false,
                defaultValueSql: "((1))");

            // getdate() is evaluated by the server when the column is added, so existing rows get
            // the time the migration ran, not the time they were really created. The column type
            // is datetime rather than datetime2, so values are rounded to SQL Server datetime
            // precision of about three milliseconds.
            migrationBuilder.AddColumn<DateTime>(
                name: "Audit_CreationDate",
                schema: "dbo",
                table: "Rec_WorkSite",
                type: "datetime",
                nullable: false,
                defaultValueSql: "getdate()");

            // Nullable with no default, so every existing row starts with NULL. This migration
            // only creates the column; nothing here fills it when a row is updated.
            migrationBuilder.AddColumn<DateTime>(
                name: "Audit_ModificationDate",
                schema: "dbo",
                table: "Rec_WorkSite",
                type: "datetime",
                nullable: true);

            // Nullable int with no foreign key declared in this migration, so the database does
            // not check the value against any other table.
            migrationBuilder.AddColumn<int>(
                name: "Audit_ModifiedBy",
                schema: "dbo",
                table: "Rec_WorkSite",
                type: "int",
                nullable: true);

            // Rec_VisaStatus gets the same four definitions as Rec_WorkSite, with the same
            // explicit dbo schema. When one table's audit columns change, keeping every group
            // identical avoids tables that differ in nullability or defaults.
            migrationBuilder.AddColumn<int>(
                name: "Audit_CreatedBy",
                schema: "dbo",
                table: "Rec_VisaStatus",
                type: "int",
                nullable: false,
                defaultValueSql: "((1))");

            // The same getdate() default as the other creation dates, so existing Rec_VisaStatus
            // rows share the migration's run time rather than a real creation time.
            migrationBuilder.AddColumn<DateTime>(
                name: "Audit_CreationDate",
                schema: "dbo",
                table: "Rec_VisaStatus",
                type: "datetime",
                nullable: false,
                defaultValueSql: "getdate()");

            migrationBuilder.AddColumn<DateTime>(
                name: "Audit_ModificationDate",
                schema: "dbo",
                table: "Rec_VisaStatus",
                type: "datetime",
                nullable: true);

            // Completes the Rec_VisaStatus group; like every Audit_ModifiedBy column, it is left
            // NULL for existing rows.
            migrationBuilder.AddColumn<int>(
                name: "Audit_ModifiedBy",
                schema: "dbo",
                table: "Rec_VisaStatus",
                type: "int",
                nullable: true);

            // From Rec_RecruitRequiredFiles onward, no schema argument is passed, unlike the dbo
            // tables above. The table name is therefore not qualified with a schema by this call,
            // and the matching DropColumn calls in Down also omit it so that both reach the same
            // table.
            migrationBuilder.AddColumn<int>(
                name: "Audit_CreatedBy",
                table: "Rec_RecruitRequiredFiles",
                type: "int",
                nullable: false,
                defaultValueSql: "((1))");

            // Same NOT NULL datetime with a getdate() default as on the dbo tables; the missing
            // schema changes only how the table is named, not the column definition.
            migrationBuilder.AddColumn<DateTime>(
                name: "Audit_CreationDate",
                table: "Rec_RecruitRequiredFiles",
                type: "datetime",
                nullable: false,
                defaultValueSql: "getdate()");

            migrationBuilder.AddColumn<DateTime>(
                name: "Audit_ModificationDate",
                table: "Rec_RecruitRequiredFiles",
                type: "datetime",
                nullable: true);

            migrationBuilder.AddColumn<int>(
                name: "Audit_ModifiedBy",
                table: "Rec_RecruitRequiredFiles",
                type: "int",
                nullable: true);

            // Rec_ReasonsRejectHiring is also addressed without a schema. The 1 default fills its
            // existing rows, exactly as for the earlier tables.
            migrationBuilder.AddColumn<int>(
                name: "Audit_CreatedBy",
                table: "Rec_ReasonsRejectHiring",
                type: "int",
                nullable: false,
                defaultValueSql: "((1))");

            migrationBuilder.AddColumn<DateTime>(
                name: "Audit_CreationDate",
                table: "Rec_ReasonsRejectHiring",
                type: "datetime",
                nullable: false,
                defaultValueSql: "getdate()");

            migrationBuilder.AddColumn<DateTime>(
                name: "Audit_ModificationDate",
                table: "Rec_ReasonsRejectHiring",
                type: "datetime",
                nullable: true);

            migrationBuilder.AddColumn<int>(
                name: "Audit_ModifiedBy",
                table: "Rec_ReasonsRejectHiring",
                type: "int",
                nullable: true);

            // Rec_QuestionTemplate receives the same four columns without a schema. The order in
            // which tables are handled does not matter, because no column added here refers to
            // another.
            migrationBuilder.AddColumn<int>(
                name: "Audit_CreatedBy",
                table: "Rec_QuestionTemplate",
                type: "int",
                nullable: false,
                defaultValueSql: "((1))");

            migrationBuilder.AddColumn<DateTime>(
                name: "Audit_CreationDate",
                table: "Rec_QuestionTemplate",
                type: "datetime",
                nullable: false,
                defaultValueSql: "getdate()");

            migrationBuilder.AddColumn<DateTime>(
                name: "Audit_ModificationDate",
                table: "Rec_QuestionTemplate",
                type: "datetime",
                nullable: true);

            migrationBuilder.AddColumn<int>(
                name: "Audit_ModifiedBy",
                table: "Rec_QuestionTemplate",
                type: "int",
                nullable: true);

            // Rec_PersonalInterviewStages is the last table in this schema-less run; the next four
            // tables go back to an explicit dbo schema.
            migrationBuilder.AddColumn<int>(
                name: "Audit_CreatedBy",
                table: "Rec_PersonalInterviewStages",
                type: "int",
                nullable: false,
                defaultValueSql: "((1))");

            migrationBuilder.AddColumn<DateTime>(
                name: "Audit_CreationDate",
                table: "Rec_PersonalInterviewStages",
                type: "datetime",
                nullable: false,
                defaultValueSql: "getdate()");

            migrationBuilder.AddColumn<DateTime>(
                name: "Audit_ModificationDate",
                table: "Rec_PersonalInterviewStages",
                type: "datetime",
                nullable: true);

            migrationBuilder.AddColumn<int>(
                name: "Audit_ModifiedBy",
                table: "Rec_PersonalInterviewStages",
                type: "int",
                nullable: true);

            // Rec_JobType, Rec_JobRole, Rec_JobOfferParameterGroup and Rec_JobCategory are
            // addressed with schema dbo again, the same as Rec_WorkSite and Rec_VisaStatus.
            migrationBuilder.AddColumn<int>(
                name: "Audit_CreatedBy",
                schema: "dbo",
                table: "Rec_JobType",
                type: "int",
                nullable: false,
                defaultValueSql: "((1))");

            // Each table gets its own creation-date default. Existing rows in every table receive
            // the server time at the moment its own ALTER runs.
            migrationBuilder.AddColumn<DateTime>(
                name: "Audit_CreationDate",
                schema: "dbo",
                table: "Rec_JobType",
                type: "datetime",
                nullable: false,
                defaultValueSql: "getdate()");

            migrationBuilder.AddColumn<DateTime>(
                name: "Audit_ModificationDate",
                schema: "dbo",
                table: "Rec_JobType",
                type: "datetime",
                nullable: true);

            migrationBuilder.AddColumn<int>(
                name: "Audit_ModifiedBy",
                schema: "dbo",
                table: "Rec_JobType",
                type: "int",
                nullable: true);

            migrationBuilder.AddColumn<int>(
                name: "Audit_CreatedBy",
                schema: "dbo",
                table: "Rec_JobRole",
                type: "int",
                nullable: false,
                defaultValueSql: "((1))");

            migrationBuilder.AddColumn<DateTime>(
                name: "Audit_CreationDate",
                schema: "dbo",
                table: "Rec_JobRole",
                type: "datetime",
                nullable: false,
                defaultValueSql: "getdate()");

            migrationBuilder.AddColumn<DateTime>(
                name: "Audit_ModificationDate",
                schema: "dbo",
                table: "Rec_JobRole",
                type: "datetime",
                nullable: true);

            migrationBuilder.AddColumn<int>(
                name: "Audit_ModifiedBy",
                schema: "dbo",
                table: "Rec_JobRole",
                type: "int",
                nullable: true);

            // Rec_JobOfferParameterGroup follows the same pattern: a NOT NULL creator id
            // defaulting to 1 and a NOT NULL creation date defaulting to getdate().
            migrationBuilder.AddColumn<int>(
                name: "Audit_CreatedBy",
                schema: "dbo",
                table: "Rec_JobOfferParameterGroup",
                type: "int",
                nullable: false,
                defaultValueSql: "((1))");

            migrationBuilder.AddColumn<DateTime>(
                name: "Audit_CreationDate",
                schema: "dbo",
                table: "Rec_JobOfferParameterGroup",
                type: "datetime",
                nullable: false,
                defaultValueSql: "getdate()");

            migrationBuilder.AddColumn<DateTime>(
                name: "Audit_ModificationDate",
                schema: "dbo",
                table: "Rec_JobOfferParameterGroup",
                type: "datetime",
                nullable: true);

            migrationBuilder.AddColumn<int>(
                name: "Audit_ModifiedBy",
                schema: "dbo",
                table: "Rec_JobOfferParameterGroup",
                type: "int",
                nullable: true);

            // Rec_JobCategory is the last dbo table in Up.
            migrationBuilder.AddColumn<int>(
                name: "Audit_CreatedBy",
                schema: "dbo",
                table: "Rec_JobCategory",
                type: "int",
                nullable: false,
                defaultValueSql: "((1))");

            migrationBuilder.AddColumn<DateTime>(
                name: "Audit_CreationDate",
                schema: "dbo",
                table: "Rec_JobCategory",
                type: "datetime",
                nullable: false,
                defaultValueSql: "getdate()");

            migrationBuilder.AddColumn<DateTime>(
                name: "Audit_ModificationDate",
                schema: "dbo",
                table: "Rec_JobCategory",
                type: "datetime",
                nullable: true);

            migrationBuilder.AddColumn<int>(
                name: "Audit_ModifiedBy",
                schema: "dbo",
                table: "Rec_JobCategory",
                type: "int",
                nullable: true);

            // Rec_CompanySize and Rec_CompanyDomain are addressed without a schema again, like the
            // run from Rec_RecruitRequiredFiles to Rec_PersonalInterviewStages.
            migrationBuilder.AddColumn<int>(
                name: "Audit_CreatedBy",
                table: "Rec_CompanySize",
                type: "int",
                nullable: false,
                defaultValueSql: "((1))");

            migrationBuilder.AddColumn<DateTime>(
                name: "Audit_CreationDate",
                table: "Rec_CompanySize",
                type: "datetime",
                nullable: false,
                defaultValueSql: "getdate()");

            migrationBuilder.AddColumn<DateTime>(
                name: "Audit_ModificationDate",
                table: "Rec_CompanySize",
                type: "datetime",
                nullable: true);

            migrationBuilder.AddColumn<int>(
                name: "Audit_ModifiedBy",
                table: "Rec_CompanySize",
                type: "int",
                nullable: true);

            // Rec_CompanyDomain is the twelfth and last table.
            migrationBuilder.AddColumn<int>(
                name: "Audit_CreatedBy",
                table: "Rec_CompanyDomain",
                type: "int",
                nullable: false,
                defaultValueSql: "((1))");

            migrationBuilder.AddColumn<DateTime>(
                name: "Audit_CreationDate",
                table: "Rec_CompanyDomain",
                type: "datetime",
                nullable: false,
                defaultValueSql: "getdate()");

            migrationBuilder.AddColumn<DateTime>(
                name: "Audit_ModificationDate",
                table: "Rec_CompanyDomain",
                type: "datetime",
                nullable: true);

            // After this call, Up has added 4 columns to each of 12 tables, 48 in total. Down must
            // remove the same 48 for a rollback to restore the earlier shape.
            migrationBuilder.AddColumn<int>(
                name: "Audit_ModifiedBy",
                table: "Rec_CompanyDomain",
                type: "int",
                nullable: true);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Down removes the columns in the same table order Up added them, with matching schema
            // arguments. Any audit values written since Up ran are lost, including creation dates
            // and creator ids set by inserts.
            migrationBuilder.DropColumn(
                name: "Audit_CreatedBy",
                schema: "dbo",
                table: "Rec_WorkSite");

            migrationBuilder.DropColumn(
                name: "Audit_CreationDate",
                schema: "dbo",
                table: "Rec_WorkSite");

            migrationBuilder.DropColumn(
                name: "Audit_ModificationDate",
                schema: "dbo",
                table: "Rec_WorkSite");

            migrationBuilder.DropColumn(
                name: "Audit_ModifiedBy",
                schema: "dbo",
                table: "Rec_WorkSite");

            // Rec_VisaStatus columns are dropped with schema dbo, matching how Up added them.
            migrationBuilder.DropColumn(
                name: "Audit_CreatedBy",
                schema: "dbo",
                table: "Rec_VisaStatus");

            migrationBuilder.DropColumn(
                name: "Audit_CreationDate",
                schema: "dbo",
                table: "Rec_VisaStatus");

            migrationBuilder.DropColumn(
                name: "Audit_ModificationDate",
                schema: "dbo",
                table: "Rec_VisaStatus");

            migrationBuilder.DropColumn(
                name: "Audit_ModifiedBy",
                schema: "dbo",
                table: "Rec_VisaStatus");

            // Rec_RecruitRequiredFiles is dropped without a schema, matching Up. If a schema were
            // added here but not in Up, the drop could target a different table from the one that
            // was altered.
            migrationBuilder.DropColumn(
                name: "Audit_CreatedBy",
                table: "Rec_RecruitRequiredFiles");

            migrationBuilder.DropColumn(
                name: "Audit_CreationDate",
                table: "Rec_RecruitRequiredFiles");

            migrationBuilder.DropColumn(
                name: "Audit_ModificationDate",
                table: "Rec_RecruitRequiredFiles");

            migrationBuilder.DropColumn(
                name: "Audit_ModifiedBy",
                table: "Rec_RecruitRequiredFiles");

            // Rec_ReasonsRejectHiring is handled like the other schema-less tables.
            migrationBuilder.DropColumn(
                name: "Audit_CreatedBy",
                table: "Rec_ReasonsRejectHiring");

            migrationBuilder.DropColumn(
                name: "Audit_CreationDate",
                table: "Rec_ReasonsRejectHiring");

            migrationBuilder.DropColumn(
                name: "Audit_ModificationDate",
                table: "Rec_ReasonsRejectHiring");

            migrationBuilder.DropColumn(
                name: "Audit_ModifiedBy",
                table: "Rec_ReasonsRejectHiring");

            // Rec_QuestionTemplate loses its four audit columns; the order among the four does not
            // matter, since none depends on another.
            migrationBuilder.DropColumn(
                name: "Audit_CreatedBy",
                table: "Rec_QuestionTemplate");

            migrationBuilder.DropColumn(
                name: "Audit_CreationDate",
                table: "Rec_QuestionTemplate");

            migrationBuilder.DropColumn(
                name: "Audit_ModificationDate",
                table: "Rec_QuestionTemplate");

            migrationBuilder.DropColumn(
                name: "Audit_ModifiedBy",
                table: "Rec_QuestionTemplate");

            // Rec_PersonalInterviewStages ends the first schema-less run in Down as well.
            migrationBuilder.DropColumn(
                name: "Audit_CreatedBy",
                table: "Rec_PersonalInterviewStages");

            migrationBuilder.DropColumn(
                name: "Audit_CreationDate",
                table: "Rec_PersonalInterviewStages");

            migrationBuilder.DropColumn(
                name: "Audit_ModificationDate",
                table: "Rec_PersonalInterviewStages");

            migrationBuilder.DropColumn(
                name: "Audit_ModifiedBy",
                table: "Rec_PersonalInterviewStages");

            // The dbo run for Rec_JobType, Rec_JobRole, Rec_JobOfferParameterGroup and
            // Rec_JobCategory repeats the schema that Up used for these tables.
            migrationBuilder.DropColumn(
                name: "Audit_CreatedBy",
                schema: "dbo",
                table: "Rec_JobType");

            migrationBuilder.DropColumn(
                name: "Audit_CreationDate",
                schema: "dbo",
                table: "Rec_JobType");

            migrationBuilder.DropColumn(
                name: "Audit_ModificationDate",
                schema: "dbo",
                table: "Rec_JobType");

            migrationBuilder.DropColumn(
                name: "Audit_ModifiedBy",
                schema: "dbo",
                table: "Rec_JobType");

            migrationBuilder.DropColumn(
                name: "Audit_CreatedBy",
                schema: "dbo",
                table: "Rec_JobRole");

            migrationBuilder.DropColumn(
                name: "Audit_CreationDate",
                schema: "dbo",
                table: "Rec_JobRole");

            migrationBuilder.DropColumn(
                name: "Audit_ModificationDate",
                schema: "dbo",
                table: "Rec_JobRole");

            migrationBuilder.DropColumn(
                name: "Audit_ModifiedBy",
                schema: "dbo",
                table: "Rec_JobRole");

            // Rec_JobOfferParameterGroup's columns are dropped with schema dbo, as in Up.
            migrationBuilder.DropColumn(
                name: "Audit_CreatedBy",
                schema: "dbo",
                table: "Rec_JobOfferParameterGroup");

            migrationBuilder.DropColumn(
                name: "Audit_CreationDate",
                schema: "dbo",
                table: "Rec_JobOfferParameterGroup");

            migrationBuilder.DropColumn(
                name: "Audit_ModificationDate",
                schema: "dbo",
                table: "Rec_JobOfferParameterGroup");

            migrationBuilder.DropColumn(
                name: "Audit_ModifiedBy",
                schema: "dbo",
                table: "Rec_JobOfferParameterGroup");

            // Rec_JobCategory is the last dbo table in Down.
            migrationBuilder.DropColumn(
                name: "Audit_CreatedBy",
                schema: "dbo",
                table: "Rec_JobCategory");

            migrationBuilder.DropColumn(
                name: "Audit_CreationDate",
                schema: "dbo",
                table: "Rec_JobCategory");

            migrationBuilder.DropColumn(
                name: "Audit_ModificationDate",
                schema: "dbo",
                table: "Rec_JobCategory");

            migrationBuilder.DropColumn(
                name: "Audit_ModifiedBy",
                schema: "dbo",
                table: "Rec_JobCategory");

            // Rec_CompanySize is dropped without a schema, as in Up.
            migrationBuilder.DropColumn(
                name: "Audit_CreatedBy",
                table: "Rec_CompanySize");

            migrationBuilder.DropColumn(
                name: "Audit_CreationDate",
                table: "Rec_CompanySize");

            migrationBuilder.DropColumn(
                name: "Audit_ModificationDate",
                table: "Rec_CompanySize");

            migrationBuilder.DropColumn(
                name: "Audit_ModifiedBy",
                table: "Rec_CompanySize");

            migrationBuilder.DropColumn(
                name: "Audit_CreatedBy",
                table: "Rec_CompanyDomain");

            migrationBuilder.DropColumn(
                name: "Audit_CreationDate",
                table: "Rec_CompanyDomain");

            migrationBuilder.DropColumn(
                name: "Audit_ModificationDate",
                table: "Rec_CompanyDomain");

            // This is the 48th DropColumn, which brings every table listed here back to its shape
            // before Up.
            migrationBuilder.DropColumn(
                name: "Audit_ModifiedBy",
                table: "Rec_CompanyDomain");
        }
    }
}
