using DAL.Recruitment.ApplicationContext;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Migrations.Recruitment.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(RecruitmentContext))]
    [Migration("20250727134256_InterviewScheduleIsSelect")]
    public partial class InterviewScheduleIsSelect : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.AddColumn<bool>(
                name: "IsSelected",
                table: "Rec_InterviewSchedules",
                schema: "dbo",
                type: "bit",
                nullable: false,
                defaultValue: false);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropColumn(
                name: "IsSelected",
                table: "Rec_InterviewSchedules",
                schema: "dbo");
        }
    }
}
