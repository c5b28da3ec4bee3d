/*
 * Creates the Survey table in the Survey schema, with an identity key, two required foreign keys
 * and one index for each of them, and drops the table again on rollback. Up needs the
 * EmployeeRuleFilter table and the Survey.SurveyType table to exist already, because both are
 * named as principal tables. Down removes only this table, which also removes its indexes and its
 * outgoing constraints.
 */
using System;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Migrations.AdditionalHR.Migrations
{
    /// <inheritdoc />
    public partial class SurveySurveyTable : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // CreatedBy, CreationDate, ModifiedBy and ModificationDate come from the owned Audit
            // value that the target model maps into this same table. CreatedBy and CreationDate
            // are NOT NULL and have no database default, so every insert must supply them.
            migrationBuilder.CreateTable(
                name: "Survey",
                schema: "Survey",
                columns: table => new
                {
                    SurveyCode = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    Name = table.Column<string>(type: "nvarchar(150)", maxLength: 150, nullable: false),
                    Arabic_Name = table.Column<string>(type: "nvarchar(150)", maxLength: 150, nullable: false),
                    EmployeeRuleFilterId = table.Column<int>(type: "int", nullable: false),
                    SurveyTypeCode = table.Column<int>(type: "int", nullable: false),
                    CreatedBy = table.Column<int>(type: "int", nullable: false),
                    CreationDate = table.Column<DateTime>(type: "datetime", nullable: false),
                    ModifiedBy = table.Column<int>(type: "int", nullable: true),
                    ModificationDate = table.Column<DateTime>(type: "datetime", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Survey", x => x.SurveyCode);
                    // No principal schema is given, so EmployeeRuleFilter resolves through the
                    // database's default schema. With cascade, deleting a filter row also deletes
                    // every survey that points to it.
                    table.ForeignKey(
                        name: "FK_Survey_EmployeeRuleFilter_EmployeeRuleFilterId",
                        column: x => x.EmployeeRuleFilterId,
                        principalTable: "EmployeeRuleFilter",
                        principalColumn: "EmployeeRuleFilterId",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_Survey_SurveyType_SurveyTypeCode",
                        column: x => x.SurveyTypeCode,
                        principalSchema: "Survey",
                        principalTable: "SurveyType",
                        principalColumn: "SurveyTypeCode",
                        onDelete: ReferentialAction.Cascade);
                });

            // One index for each foreign-key column keeps joins fast, and keeps checks on the
            // principal side fast when a SurveyType or EmployeeRuleFilter row is deleted and its
            // surveys must be found.
            migrationBuilder.CreateIndex(
                name: "IX_Survey_EmployeeRuleFilterId",
                schema: "Survey",
                table: "Survey",
                column: "EmployeeRuleFilterId");

            migrationBuilder.CreateIndex(
                name: "IX_Survey_SurveyTypeCode",
                schema: "Survey",
                table: "Survey",
                column: "SurveyTypeCode");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping the table also discards its rows, indexes and foreign keys, so rolling back
            // loses all survey data.
            migrationBuilder.DropTable(
                name: "Survey",
                schema: "Survey");
        }
    }
}
