using DAL.AdditionalHR.ApplicationContext;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Migrations.AdditionalHR.Migrations
{
    [DbContext(typeof(AdditionalHRContext))]
    [Migration("20251030085430_Orientation_initialCreate")]
    public partial class Orientation_initialCreate : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.CreateTable(
                name: "Orientations",
                columns: table => new
                {
                    OrientationCode = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    AllNewEmployee = table.Column<bool>(type: "bit", nullable: false),
                    Arabic_Name = table.Column<string>(type: "nvarchar(150)", maxLength: 150, nullable: false),
                    CreatedBy = table.Column<int>(type: "int", nullable: false),
                    CreationDate = table.Column<DateTime>(type: "datetime", nullable: false),
                    DisplayFromHiringDate = table.Column<DateTime>(type: "datetime", nullable: false),
                    DurationDisplayOrientations = table.Column<int>(type: "int", nullable: false),
                    ModificationDate = table.Column<DateTime>(type: "datetime", nullable: true),
                    ModifiedBy = table.Column<int>(type: "int", nullable: true),
                    Name = table.Column<string>(type: "nvarchar(150)", maxLength: 150, nullable: false),
                    Note = table.Column<string>(type: "nvarchar(250)", maxLength: 250, nullable: true),
                    SendNotifications = table.Column<bool>(type: "bit", nullable: false),
                    SendNotificationsAfterHour = table.Column<int>(type: "int", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Orientation", x => x.OrientationCode);
                });

            migrationBuilder.CreateTable(
                name: "EmployeOrientation",
                columns: table => new
                {
                    EmployeOrientationCode = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    OrientationCode = table.Column<int>(type: "int", nullable: false),
                    Closed = table.Column<bool>(type: "bit", nullable: false),
                    ClosedDate = table.Column<DateTime>(type: "datetime", nullable: true),
                    DisplayOrientationFromDate = table.Column<DateTime>(type: "datetime", nullable: true),
                    DisplayOrientationToDate = table.Column<DateTime>(type: "datetime", nullable: true),
                    EmployeCode = table.Column<int>(type: "int", nullable: false),
                    EmployeNote = table.Column<string>(type: "nvarchar(250)", maxLength: 250, nullable: true),
                    LastRemindTime = table.Column<DateTime>(type: "datetime", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_EmployeOrientation", x => x.EmployeOrientationCode);
                    table.ForeignKey(
                        name: "FK_EmployeOrientation_Orientation",
                        column: x => x.OrientationCode,
                        principalTable: "Orientations",
                        principalColumn: "OrientationCode");
                });

            migrationBuilder.CreateIndex(
                name: "IX_EmployeOrientation_OrientationCode",
                table: "EmployeOrientation",
                column: "OrientationCode");
        }
    }
}
