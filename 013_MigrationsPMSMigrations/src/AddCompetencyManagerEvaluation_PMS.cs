/*
 * Creates four tables in the PMS schema that hang off CompetencyTypeSettingDetails: one evaluation
 * row per setting detail, plus hierarchy rows and user rows that point at that evaluation, and
 * employee rows that point at a user. Up creates each principal table before any table that
 * references it, then adds indexes on the referencing columns. Down drops them in the reverse
 * dependency order so no remaining foreign key blocks a drop.
 */
using System;
using DAL.PMS.ApplicationContext;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Migrations.PMS.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(PMSContext))]
    [Migration("20250116130157_AddCompetencyManagerEvaluation")]
    public partial class AddCompetencyManagerEvaluation : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // CompetencyTypeSettingDetailCode is both the primary key and a foreign key here, so
            // each setting detail has at most one evaluation row. CompetencyManagerEvaluationCode
            // has no identity and is not part of the key. The type is a tinyint, limited to 0–255,
            // and the Updated columns stay null until a row is changed.
            migrationBuilder.CreateTable(
                name: "CompetencyManagerEvaluations",
                schema: "PMS",
                columns: table => new
                {
                    CompetencyManagerEvaluationCode = table.Column<int>(type: "int", nullable: false),
                    CompetencyManagerEvaluationType = table.Column<byte>(type: "tinyint", nullable: false),
                    CompetencyTypeSettingDetailCode = table.Column<int>(type: "int", nullable: false),
                    CreatedTimestamp = table.Column<DateTime>(type: "datetime", nullable: false),
                    UpdatedUser = table.Column<int>(type: "int", nullable: true),
                    UpdatedTimestamp = table.Column<DateTime>(type: "datetime", nullable: true)
                },
                constraints: table =>
                {
                    // Keying on the setting detail code rather than on
                    // CompetencyManagerEvaluationCode is what makes the child tables below
                    // reference this column.
                    table.PrimaryKey("PK_CompetencyManagerEvaluations", x => x.CompetencyTypeSettingDetailCode);
                    // Cascade means deleting a setting detail removes its evaluation row. If any
                    // hierarchy or user row still points at that evaluation, their Restrict keys
                    // make the whole delete fail instead.
                    table.ForeignKey(
                        name: "FK_CompetencyManagerEvaluations_CompetencyTypeSettingDetails_CompetencyTypeSettingDetailCode",
                        column: x => x.CompetencyTypeSettingDetailCode,
                        principalSchema: "PMS",
                        principalTable: "CompetencyTypeSettingDetails",
                        principalColumn: "CompetencyTypeSettingDetailCode",
                        onDelete: ReferentialAction.Cascade);
                });

            // Created after the evaluations table because its foreign key targets it. The identity
            // starts at 1 and steps by 1, so inserts get codes 1, 2, 3 and so on.
            migrationBuilder.CreateTable(
                name: "CompetencyManagerHierarchies",
                schema: "PMS",
                columns: table => new
                {
                    CompetencyManagerHierarchyCode = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    CompetencyTypeSettingDetailCode = table.Column<int>(type: "int", nullable: false),
                    CompetencyManagerUserCode = table.Column<int>(type: "int", nullable: false)
                },
                constraints: table =>
                {
                    // CompetencyManagerUserCode is a plain int column in this table, and this
                    // migration declares no foreign key for it.
                    table.PrimaryKey("PK_CompetencyManagerHierarchies", x => x.CompetencyManagerHierarchyCode);
                    // Restrict stops an evaluation from being deleted while hierarchy rows still
                    // reference it.
                    table.ForeignKey(
                        name: "FK_CompetencyManagerHierarchies_CompetencyManagerEvaluations_CompetencyTypeSettingDetailCode",
                        column: x => x.CompetencyTypeSettingDetailCode,
                        principalSchema: "PMS",
                        principalTable: "CompetencyManagerEvaluations",
                        principalColumn: "CompetencyTypeSettingDetailCode",
                        onDelete: ReferentialAction.Restrict);
                });

            // Holds many users per evaluation, since its setting detail column is indexed but not
            // unique. IsSelf is a required bit.
            migrationBuilder.CreateTable(
                name: "CompetencyManagerUsers",
                schema: "PMS",
                columns: table => new
                {
                    CompetencyManagerUserCode = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    CompetencyTypeSettingDetailCode = table.Column<int>(type: "int", nullable: false),
                    UserCode = table.Column<int>(type: "int", nullable: false),
                    IsSelf = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_CompetencyManagerUsers", x => x.CompetencyManagerUserCode);
                    // Like the hierarchy key, Restrict makes these user rows block deletion of
                    // their evaluation, including the cascade from a setting detail.
                    table.ForeignKey(
                        name: "FK_CompetencyManagerUsers_CompetencyManagerEvaluations_CompetencyTypeSettingDetailCode",
                        column: x => x.CompetencyTypeSettingDetailCode,
                        principalSchema: "PMS",
                        principalTable: "CompetencyManagerEvaluations",
                        principalColumn: "CompetencyTypeSettingDetailCode",
                        onDelete: ReferentialAction.Restrict);
                });

            // Must come after CompetencyManagerUsers, which it references. Each row links one user
            // entry to one OrganizationEmployeeCode.
            migrationBuilder.CreateTable(
                name: "CompetencyManagerUserEmployees",
                schema: "PMS",
                columns: table => new
                {
                    CompetencyManagerUserEmployeeCode = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    CompetencyManagerUserCode = table.Column<int>(type: "int", nullable: false),
                    OrganizationEmployeeCode = table.Column<int>(type: "int", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_CompetencyManagerUserEmployees", x => x.CompetencyManagerUserEmployeeCode);
                    // A user row cannot be deleted while employee rows still point at it. Those
                    // rows have to be removed first.
                    table.ForeignKey(
                        name: "FK_CompetencyManagerUserEmployees_CompetencyManagerUsers_CompetencyManagerUserCode",
                        column: x => x.CompetencyManagerUserCode,
                        principalSchema: "PMS",
                        principalTable: "CompetencyManagerUsers",
                        principalColumn: "CompetencyManagerUserCode",
                        onDelete: ReferentialAction.Restrict);
                });

            // The three indexes cover the foreign key columns and are non-unique, which lets many
            // rows share one parent.
            migrationBuilder.CreateIndex(
                name: "IX_CompetencyManagerHierarchies_CompetencyTypeSettingDetailCode",
                schema: "PMS",
                table: "CompetencyManagerHierarchies",
                column: "CompetencyTypeSettingDetailCode");

            migrationBuilder.CreateIndex(
                name: "IX_CompetencyManagerUserEmployees_CompetencyManagerUserCode",
                schema: "PMS",
                table: "CompetencyManagerUserEmployees",
                column: "CompetencyManagerUserCode");

            migrationBuilder.CreateIndex(
                name: "IX_CompetencyManagerUsers_CompetencyTypeSettingDetailCode",
                schema: "PMS",
                table: "CompetencyManagerUsers",
                column: "CompetencyTypeSettingDetailCode");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Hierarchies and user employees go first because they reference evaluations and
            // users. Dropping users or evaluations earlier would fail on their foreign keys.
            migrationBuilder.DropTable(
                name: "CompetencyManagerHierarchies",
                schema: "PMS");

            migrationBuilder.DropTable(
                name: "CompetencyManagerUserEmployees",
                schema: "PMS");

            migrationBuilder.DropTable(
                name: "CompetencyManagerUsers",
                schema: "PMS");

            // Dropped last, once every table that referenced it is gone.
            migrationBuilder.DropTable(
                name: "CompetencyManagerEvaluations",
                schema: "PMS");
        }
    }
}
