/*
 * Adds a nullable bit column IsUserResponsible to AppraisalSetting on upgrade and drops it on
 * rollback; the attributes bind the migration to PMSContext under the identifier EF Core uses to
 * order it.
 */
using DAL.PMS.ApplicationContext;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Migrations.PMS.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(PMSContext))]
    [Migration("20241106080346_UpdateAppraisalSettingUserResponsible")]
    public partial class UpdateAppraisalSettingUserResponsible : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Nullable, so existing rows get NULL and need no default.
            migrationBuilder.AddColumn<bool>(
                name: "IsUserResponsible",
                table: "AppraisalSetting",
                type: "bit",
                nullable: true);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Rolling back discards any values stored in this column.
            migrationBuilder.DropColumn(
                name: "IsUserResponsible",
                table: "AppraisalSetting");
        }
    }
}
