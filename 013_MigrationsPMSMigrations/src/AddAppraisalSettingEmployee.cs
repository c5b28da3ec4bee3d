/*
 * Adds the PMS.AppraisalSettingEmployees table, whose rows each point to one appraisal setting and
 * one sub-evaluation, and indexes both of those links. Up builds the table, then its indexes, and
 * Down removes all of it again by dropping the table.
 */
using DAL.PMS.ApplicationContext;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

#pragma warning disable CA1814 // Prefer jagged arrays over multidimensional
#pragma warning disable CA1861 // Avoid constant arrays as arguments

namespace Migrations.PMS.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(PMSContext))]
    [Migration("20241104141409_AddAppraisalSettingEmployee")]
    public partial class AddAppraisalSettingEmployee : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The key is an identity column that starts at 1 and steps by 1. EmployeeOrder is a
            // tinyint, so it holds 0 to 255. ExceptionReason is the only nullable column and holds
            // at most 500 characters. EmployeeCode and SupervisorRoleCode get no foreign key here.
            migrationBuilder.CreateTable(
                name: "AppraisalSettingEmployees",
                schema: "PMS",
                columns: table => new
                {
                    AppraisalSettingEmployeeCode = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    AppraisalSettingCode = table.Column<int>(type: "int", nullable: false),
                    SubEvaluationCode = table.Column<int>(type: "int", nullable: false),
                    EmployeeCode = table.Column<int>(type: "int", nullable: false),
                    SupervisorRoleCode = table.Column<int>(type: "int", nullable: false),
                    EmployeeOrder = table.Column<byte>(type: "tinyint", nullable: false),
                    ExceptionReason = table.Column<string>(type: "nvarchar(500)", maxLength: 500, nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_AppraisalSettingEmployees", x => x.AppraisalSettingEmployeeCode);
                    // Restrict means deleting an AppraisalSettings row fails while rows here still
                    // point to it, instead of cascading the delete.
                    table.ForeignKey(
                        name: "FK_AppraisalSettingEmployees_AppraisalSettings_AppraisalSettingCode",
                        column: x => x.AppraisalSettingCode,
                        principalSchema: "PMS",
                        principalTable: "AppraisalSettings",
                        principalColumn: "AppraisalSettingCode",
                        onDelete: ReferentialAction.Restrict);
                    // Restrict works the same way for SubEvaluations rows that are still
                    // referenced.
                    table.ForeignKey(
                        name: "FK_AppraisalSettingEmployees_SubEvaluations_SubEvaluationCode",
                        column: x => x.SubEvaluationCode,
                        principalSchema: "PMS",
                        principalTable: "SubEvaluations",
                        principalColumn: "SubEvaluationCode",
                        onDelete: ReferentialAction.Restrict);
                });

            // This index is not unique, so one appraisal setting can have many employee rows.
            migrationBuilder.CreateIndex(
                name: "IX_AppraisalSettingEmployees_AppraisalSettingCode",
                schema: "PMS",
                table: "AppraisalSettingEmployees",
                column: "AppraisalSettingCode");

            // This index is also not unique, so many rows can share one sub-evaluation.
            migrationBuilder.CreateIndex(
                name: "IX_AppraisalSettingEmployees_SubEvaluationCode",
                schema: "PMS",
                table: "AppraisalSettingEmployees",
                column: "SubEvaluationCode");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping the table also removes its indexes and foreign keys, and all rows in it are
            // lost.
            migrationBuilder.DropTable(
                name: "AppraisalSettingEmployees",
                schema: "PMS");
        }
    }
}
