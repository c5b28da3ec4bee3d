/*
 * Builds the database side of measure settings in the Appraisal schema. Up creates a category
 * table and a settings table that points to a category and to a measure type. It then creates six
 * link tables, each tying a setting to one department, division, employee, level, position or
 * section code, and indexes every foreign key column. Tables are created parent first because each
 * foreign key constraint needs its principal table to exist, and Down drops them in reverse order
 * for the same reason. Up references Trgt_MeasureTypes without creating it, so that table must
 * already exist in the Appraisal schema before this migration is applied.
 */
using System;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;

namespace Migrations.PMS.Migrations
{
    public partial class AddMeasureSettingTables : Migration
    {
        /// <summary>
        /// Runs the steps in the listed order: all tables first and all indexes last, so each
        /// CreateIndex finds its table already built.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Created first because Trgt_MeasureSettings holds a foreign key to it. The four
            // Audit_ columns store the owned audit value in the same row, and all of them are
            // nullable, so a category row can be inserted with no audit data. EntryStartDate and
            // EntryEndDate are date columns and keep no time of day.
            migrationBuilder.CreateTable(
                name: "Trgt_MeasureCategories",
                schema: "Appraisal",
                columns: table => new
                {
                    MeasureCategoryCode = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    Name = table.Column<string>(type: "nvarchar(150)", maxLength: 150, nullable: false),
                    Arabic_Name = table.Column<string>(type: "nvarchar(150)", maxLength: 150, nullable: false),
                    EntryStartDate = table.Column<DateTime>(type: "date", nullable: false),
                    EntryEndDate = table.Column<DateTime>(type: "date", nullable: false),
                    Audit_CreatedBy = table.Column<int>(type: "int", nullable: true),
                    Audit_CreationDate = table.Column<DateTime>(type: "datetime", nullable: true),
                    Audit_ModifiedBy = table.Column<int>(type: "int", nullable: true),
                    Audit_ModificationDate = table.Column<DateTime>(type: "datetime", nullable: true)
                },
                constraints: table =>
                {
                    // The key is an identity column starting at 1 and growing by 1, so the first
                    // three categories get codes 1, 2 and 3, assigned by the database on insert.
                    table.PrimaryKey("PK_Trgt_MeasureCategories", x => x.MeasureCategoryCode);
                });

            // Holds one row per measure setting. The three Default*Value columns are nullable
            // strings of up to 50 characters, DefaultContributionRate is a nullable float, and
            // IsSpecificEmployees becomes false when an insert omits it, matching the model's
            // HasDefaultValue(false).
            migrationBuilder.CreateTable(
                name: "Trgt_MeasureSettings",
                schema: "Appraisal",
                columns: table => new
                {
                    MeasureSettingCode = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    Name = table.Column<string>(type: "nvarchar(150)", maxLength: 150, nullable: false),
                    Arabic_Name = table.Column<string>(type: "nvarchar(150)", maxLength: 150, nullable: false),
                    DescriptionEn = table.Column<string>(type: "nvarchar(500)", maxLength: 500, nullable: false),
                    DescriptionAr = table.Column<string>(type: "nvarchar(500)", maxLength: 500, nullable: false),
                    MeasureTypeCode = table.Column<int>(type: "int", nullable: false),
                    MeasureCategoryCode = table.Column<int>(type: "int", nullable: false),
                    Sequence = table.Column<int>(type: "int", nullable: false),
                    IsSpecificEmployees = table.Column<bool>(type: "bit", nullable: false, defaultValue: false),
                    DefaultLowerValue = table.Column<string>(type: "nvarchar(50)", maxLength: 50, nullable: true),
                    DefaultUpperValue = table.Column<string>(type: "nvarchar(50)", maxLength: 50, nullable: true),
                    DefaultTargetValue = table.Column<string>(type: "nvarchar(50)", maxLength: 50, nullable: true),
                    DefaultContributionRate = table.Column<double>(type: "float", maxLength: 50, nullable: true),
                    Audit_CreatedBy = table.Column<int>(type: "int", nullable: true),
                    Audit_CreationDate = table.Column<DateTime>(type: "datetime", nullable: true),
                    Audit_ModifiedBy = table.Column<int>(type: "int", nullable: true),
                    Audit_ModificationDate = table.Column<DateTime>(type: "datetime", nullable: true)
                },
                constraints: table =>
                {
                    // Primary key on the identity column; all six link tables created below
                    // reference this column.
                    table.PrimaryKey("PK_Trgt_MeasureSettings", x => x.MeasureSettingCode);
                    // Restrict means a category cannot be deleted while any setting still points
                    // to it. For example, deleting category 3 while settings 10 and 11 use it
                    // fails until both settings are removed or moved to another category.
                    table.ForeignKey(
                        name: "FK_Trgt_MeasureSettings_Trgt_MeasureCategories_MeasureCategoryCode",
                        column: x => x.MeasureCategoryCode,
                        principalSchema: "Appraisal",
                        principalTable: "Trgt_MeasureCategories",
                        principalColumn: "MeasureCategoryCode",
                        onDelete: ReferentialAction.Restrict);
                    // Points at Trgt_MeasureTypes, which this Up does not create. The constraint
                    // can only be added if that table and its MeasureTypeCode key are already
                    // present; otherwise this step fails.
                    table.ForeignKey(
                        name: "FK_Trgt_MeasureSettings_Trgt_MeasureTypes_MeasureTypeCode",
                        column: x => x.MeasureTypeCode,
                        principalSchema: "Appraisal",
                        principalTable: "Trgt_MeasureTypes",
                        principalColumn: "MeasureTypeCode",
                        onDelete: ReferentialAction.Restrict);
                });

            // First of six link tables with the same shape: an identity key, a required
            // MeasureSettingCode pointing back to the setting, and a required code of up to 200
            // characters. The code column has no foreign key, so any string is accepted, and
            // nothing stops the same department code from being linked twice to one setting.
            migrationBuilder.CreateTable(
                name: "Trgt_MeasureSettingDepartments",
                schema: "Appraisal",
                columns: table => new
                {
                    MeasureSettingDepartmentCode = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    MeasureSettingCode = table.Column<int>(type: "int", nullable: false),
                    DepartmentCode = table.Column<string>(type: "nvarchar(200)", maxLength: 200, nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Trgt_MeasureSettingDepartments", x => x.MeasureSettingDepartmentCode);
                    // Like every link table here, this uses Restrict, so a setting that still has
                    // department, division, employee, level, position or section rows cannot be
                    // deleted until those rows are removed first.
                    table.ForeignKey(
                        name: "FK_Trgt_MeasureSettingDepartments_Trgt_MeasureSettings_MeasureSettingCode",
                        column: x => x.MeasureSettingCode,
                        principalSchema: "Appraisal",
                        principalTable: "Trgt_MeasureSettings",
                        principalColumn: "MeasureSettingCode",
                        onDelete: ReferentialAction.Restrict);
                });

            migrationBuilder.CreateTable(
                name: "Trgt_MeasureSettingDivisions",
                schema: "Appraisal",
                columns: table => new
                {
                    MeasureSettingDivisionCode = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    MeasureSettingCode = table.Column<int>(type: "int", nullable: false),
                    DivisionCode = table.Column<string>(type: "nvarchar(200)", maxLength: 200, nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Trgt_MeasureSettingDivisions", x => x.MeasureSettingDivisionCode);
                    table.ForeignKey(
                        name: "FK_Trgt_MeasureSettingDivisions_Trgt_MeasureSettings_MeasureSettingCode",
                        column: x => x.MeasureSettingCode,
                        principalSchema: "Appraisal",
                        principalTable: "Trgt_MeasureSettings",
                        principalColumn: "MeasureSettingCode",
                        onDelete: ReferentialAction.Restrict);
                });

            // Unlike the other link tables, the employee reference is an int rather than a string.
            // It also has no foreign key constraint, so the database accepts any integer.
            migrationBuilder.CreateTable(
                name: "Trgt_MeasureSettingEmployees",
                schema: "Appraisal",
                columns: table => new
                {
                    MeasureSettingEmployeeCode = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    EmployeeCode = table.Column<int>(type: "int", nullable: false),
                    MeasureSettingCode = table.Column<int>(type: "int", nullable: false)
                },
                constraints: table =>
                {
                    // Keyed by its own identity column rather than by the pair of setting and
                    // employee, so one employee can appear more than once for the same setting.
                    table.PrimaryKey("PK_Trgt_MeasureSettingEmployees", x => x.MeasureSettingEmployeeCode);
                    table.ForeignKey(
                        name: "FK_Trgt_MeasureSettingEmployees_Trgt_MeasureSettings_MeasureSettingCode",
                        column: x => x.MeasureSettingCode,
                        principalSchema: "Appraisal",
                        principalTable: "Trgt_MeasureSettings",
                        principalColumn: "MeasureSettingCode",
                        onDelete: ReferentialAction.Restrict);
                });

            migrationBuilder.CreateTable(
                name: "Trgt_MeasureSettingLevels",
                schema: "Appraisal",
                columns: table => new
                {
                    MeasureSettingLevelCode = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    MeasureSettingCode = table.Column<int>(type: "int", nullable: false),
                    LevelCode = table.Column<string>(type: "nvarchar(200)", maxLength: 200, nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Trgt_MeasureSettingLevels", x => x.MeasureSettingLevelCode);
                    table.ForeignKey(
                        name: "FK_Trgt_MeasureSettingLevels_Trgt_MeasureSettings_MeasureSettingCode",
                        column: x => x.MeasureSettingCode,
                        principalSchema: "Appraisal",
                        principalTable: "Trgt_MeasureSettings",
                        principalColumn: "MeasureSettingCode",
                        onDelete: ReferentialAction.Restrict);
                });

            migrationBuilder.CreateTable(
                name: "Trgt_MeasureSettingPositions",
                schema: "Appraisal",
                columns: table => new
                {
                    MeasureSettingPositionCode = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    MeasureSettingCode = table.Column<int>(type: "int", nullable: false),
                    PositionCode = table.Column<string>(type: "nvarchar(200)", maxLength: 200, nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Trgt_MeasureSettingPositions", x => x.MeasureSettingPositionCode);
                    table.ForeignKey(
                        name: "FK_Trgt_MeasureSettingPositions_Trgt_MeasureSettings_MeasureSettingCode",
                        column: x => x.MeasureSettingCode,
                        principalSchema: "Appraisal",
                        principalTable: "Trgt_MeasureSettings",
                        principalColumn: "MeasureSettingCode",
                        onDelete: ReferentialAction.Restrict);
                });

            migrationBuilder.CreateTable(
                name: "Trgt_MeasureSettingSections",
                schema: "Appraisal",
                columns: table => new
                {
                    MeasureSettingSectionCode = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    MeasureSettingCode = table.Column<int>(type: "int", nullable: false),
                    SectionCode = table.Column<string>(type: "nvarchar(200)", maxLength: 200, nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Trgt_MeasureSettingSections", x => x.MeasureSettingSectionCode);
                    table.ForeignKey(
                        name: "FK_Trgt_MeasureSettingSections_Trgt_MeasureSettings_MeasureSettingCode",
                        column: x => x.MeasureSettingCode,
                        principalSchema: "Appraisal",
                        principalTable: "Trgt_MeasureSettings",
                        principalColumn: "MeasureSettingCode",
                        onDelete: ReferentialAction.Restrict);
                });

            // SQL Server does not index foreign key columns on its own, so each link table's
            // MeasureSettingCode gets an index here. It serves lookups of a setting's links and
            // the check the Restrict rule makes for referencing rows when a setting is deleted.
            migrationBuilder.CreateIndex(
                name: "IX_Trgt_MeasureSettingDepartments_MeasureSettingCode",
                schema: "Appraisal",
                table: "Trgt_MeasureSettingDepartments",
                column: "MeasureSettingCode");

            migrationBuilder.CreateIndex(
                name: "IX_Trgt_MeasureSettingDivisions_MeasureSettingCode",
                schema: "Appraisal",
                table: "Trgt_MeasureSettingDivisions",
                column: "MeasureSettingCode");

            migrationBuilder.CreateIndex(
                name: "IX_Trgt_MeasureSettingEmployees_MeasureSettingCode",
                schema: "Appraisal",
                table: "Trgt_MeasureSettingEmployees",
                column: "MeasureSettingCode");

            migrationBuilder.CreateIndex(
                name: "IX_Trgt_MeasureSettingLevels_MeasureSettingCode",
                schema: "Appraisal",
                table: "Trgt_MeasureSettingLevels",
                column: "MeasureSettingCode");

            migrationBuilder.CreateIndex(
                name: "IX_Trgt_MeasureSettingPositions_MeasureSettingCode",
                schema: "Appraisal",
                table: "Trgt_MeasureSettingPositions",
                column: "MeasureSettingCode");

            // The two foreign keys on Trgt_MeasureSettings get their own indexes. These back
            // queries of settings by category or by measure type, and the Restrict checks when a
            // category or type is deleted.
            migrationBuilder.CreateIndex(
                name: "IX_Trgt_MeasureSettings_MeasureCategoryCode",
                schema: "Appraisal",
                table: "Trgt_MeasureSettings",
                column: "MeasureCategoryCode");

            migrationBuilder.CreateIndex(
                name: "IX_Trgt_MeasureSettings_MeasureTypeCode",
                schema: "Appraisal",
                table: "Trgt_MeasureSettings",
                column: "MeasureTypeCode");

            migrationBuilder.CreateIndex(
                name: "IX_Trgt_MeasureSettingSections_MeasureSettingCode",
                schema: "Appraisal",
                table: "Trgt_MeasureSettingSections",
                column: "MeasureSettingCode");
        }

        /// <summary>
        /// Reverses Up: drops the six link tables first, then settings, then categories, because
        /// SQL Server refuses to drop a table that another table's foreign key still references.
        /// Dropping a table also drops its indexes, so no DropIndex calls are needed.
        /// Trgt_MeasureTypes stays in place, since Up did not create it. Any rows in the dropped
        /// tables are lost.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropTable(
                name: "Trgt_MeasureSettingDepartments",
                schema: "Appraisal");

            migrationBuilder.DropTable(
                name: "Trgt_MeasureSettingDivisions",
                schema: "Appraisal");

            migrationBuilder.DropTable(
                name: "Trgt_MeasureSettingEmployees",
                schema: "Appraisal");

            migrationBuilder.DropTable(
                name: "Trgt_MeasureSettingLevels",
                schema: "Appraisal");

            migrationBuilder.DropTable(
                name: "Trgt_MeasureSettingPositions",
                schema: "Appraisal");

            migrationBuilder.DropTable(
                name: "Trgt_MeasureSettingSections",
                schema: "Appraisal");

            // Dropped only after all six link tables, whose foreign keys referenced it.
            migrationBuilder.DropTable(
                name: "Trgt_MeasureSettings",
                schema: "Appraisal");

            // Dropped last, because Trgt_MeasureSettings referenced it until the previous step
            // removed that table.
            migrationBuilder.DropTable(
                name: "Trgt_MeasureCategories",
                schema: "Appraisal");
        }
    }
}
