using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Migrations.AdditionalHR.Migrations
{
    /// <inheritdoc />
    public partial class SecurityUserEmailNotification : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.CreateTable(
                name: "SecurityUserEmailNotification",
                columns: table => new
                {
                    SecurityUserEmailNotificationCode = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    EmailTemplateTypeCode = table.Column<int>(type: "int", nullable: false),
                    SecurityUserCode = table.Column<int>(type: "int", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_SecurityUserEmailNotification", x => x.SecurityUserEmailNotificationCode);
                });
        }
    }
}
