/*
 * Switches the two foreign keys on Rec_RecruitJobDocumentType, one to DocumentsTypes and one to
 * Rec_RecruitJob, from cascading deletes to no action, and Down switches them back.
 * MigrationBuilder has no operation that alters a foreign key's delete rule, so each key is
 * dropped and then re-added under its original name.
 */
#nullable disable

namespace Migrations.Recruitment.Migrations;

using DAL.Recruitment.ApplicationContext;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore;

/// <inheritdoc />
[DbContext(typeof(RecruitmentContext))]
[Migration("20260217125445_Rec_RecruitJobDocumentType_DeleteBehavior")]
public partial class Rec_RecruitJobDocumentType_DeleteBehavior : Migration
{
    /// <inheritdoc />
    protected override void Up(MigrationBuilder migrationBuilder)
    {
        // Both keys are dropped before either is re-added, because the new constraints reuse these
        // exact names and would collide with the old ones otherwise.
        migrationBuilder.DropForeignKey(
            name: "FK_Rec_RecruitJobDocumentType_DocumentsTypes_DocumentTypeCode",
            table: "Rec_RecruitJobDocumentType",
            schema: "dbo");

        migrationBuilder.DropForeignKey(
            name: "FK_Rec_RecruitJobDocumentType_Rec_RecruitJob_RecruitJobCode",
            table: "Rec_RecruitJobDocumentType",
            schema: "dbo");

        // With NoAction, deleting a DocumentsTypes row that is still referenced here fails instead
        // of removing the referencing rows.
        migrationBuilder.AddForeignKey(
            name: "FK_Rec_RecruitJobDocumentType_DocumentsTypes_DocumentTypeCode",
            table: "Rec_RecruitJobDocumentType",
            column: "DocumentTypeCode",
            schema: "dbo",
            principalSchema: "dbo",
            principalTable: "DocumentsTypes",
            principalColumn: "DocumentTypeCode",
            onDelete: ReferentialAction.NoAction);

        // Likewise, a Rec_RecruitJob row that still has document-type rows here can no longer be
        // deleted until those rows are removed first.
        migrationBuilder.AddForeignKey(
            name: "FK_Rec_RecruitJobDocumentType_Rec_RecruitJob_RecruitJobCode",
            table: "Rec_RecruitJobDocumentType",
            column: "RecruitJobCode",
            schema: "dbo",
            principalSchema: "dbo",
            principalTable: "Rec_RecruitJob",
            principalColumn: "RecruitJobCode",
            onDelete: ReferentialAction.NoAction);
    }

    /// <inheritdoc />
    protected override void Down(MigrationBuilder migrationBuilder)
    {
        // Down mirrors Up in the same drop-then-add order, so it restores exactly the constraint
        // names that Up created.
        migrationBuilder.DropForeignKey(
            name: "FK_Rec_RecruitJobDocumentType_DocumentsTypes_DocumentTypeCode",
            table: "Rec_RecruitJobDocumentType",
            schema: "dbo");

        migrationBuilder.DropForeignKey(
            name: "FK_Rec_RecruitJobDocumentType_Rec_RecruitJob_RecruitJobCode",
            table: "Rec_RecruitJobDocumentType",
            schema: "dbo");

        // Cascade brings back the old behaviour, where deleting a document type also deletes its
        // rows in this table.
        migrationBuilder.AddForeignKey(
            name: "FK_Rec_RecruitJobDocumentType_DocumentsTypes_DocumentTypeCode",
            table: "Rec_RecruitJobDocumentType",
            column: "DocumentTypeCode",
            schema: "dbo",
            principalSchema: "dbo",
            principalTable: "DocumentsTypes",
            principalColumn: "DocumentTypeCode",
            onDelete: ReferentialAction.Cascade);

        // Deleting a recruit job again removes all of its rows in this table automatically.
        migrationBuilder.AddForeignKey(
            name: "FK_Rec_RecruitJobDocumentType_Rec_RecruitJob_RecruitJobCode",
            table: "Rec_RecruitJobDocumentType",
            column: "RecruitJobCode",
            schema: "dbo",
            principalSchema: "dbo",
            principalTable: "Rec_RecruitJob",
            principalColumn: "RecruitJobCode",
            onDelete: ReferentialAction.Cascade);
    }
}
