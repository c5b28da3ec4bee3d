/*
 * Entity Framework Core migration that adds a non-null boolean column to Rec_JobApplyingStages and
 * creates Rec_InterviewSchedules, where each schedule row points at one job applying stage through
 * a foreign key. Up adds the column, then builds the table and an index on its foreign key. Down
 * drops the table and then the column.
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
    [Migration("20250723095848_AddJobApplyingStageInterviewSchedule")]
    public partial class AddJobApplyingStageInterviewSchedule : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The default of false gives existing stage rows a value, so the NOT NULL column can
            // be added to a table that already holds data.
            migrationBuilder.AddColumn<bool>(
                name: "SendToManger",
                schema: "dbo",
                table: "Rec_JobApplyingStages",
                type: "bit",
                nullable: false,
                defaultValue: false);

            // The key starts at 1 and grows by 1. The date and the start and end times sit in
            // separate columns.
            migrationBuilder.CreateTable(
                name: "Rec_InterviewSchedules",
                schema: "dbo",
                columns: table => new
                {
                    InterviewScheduleCode = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    JobApplyingStageCode = table.Column<int>(type: "int", nullable: false),
                    ScheduledDate = table.Column<DateTime>(type: "datetime2", nullable: false),
                    ScheduledTime = table.Column<TimeSpan>(type: "time", nullable: false),
                    ScheduledTimeEnd = table.Column<TimeSpan>(type: "time", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Rec_InterviewSchedules", x => x.InterviewScheduleCode);
                    // With Restrict, deleting a stage that still has interview schedules fails
                    // until those schedules are removed.
                    table.ForeignKey(
                        name: "FK_Rec_InterviewSchedules_Rec_jobApplyingStages",
                        column: x => x.JobApplyingStageCode,
                        principalSchema: "dbo",
                        principalTable: "Rec_JobApplyingStages",
                        principalColumn: "JobApplyingStageCode",
                        onDelete: ReferentialAction.Restrict);
                });

            // This index speeds up finding the schedules of one stage and the foreign key checks
            // made on delete.
            migrationBuilder.CreateIndex(
                name: "IX_Rec_InterviewSchedules_JobApplyingStageCode",
                schema: "dbo",
                table: "Rec_InterviewSchedules",
                column: "JobApplyingStageCode");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping the table deletes all stored schedule rows for good.
            migrationBuilder.DropTable(
                name: "Rec_InterviewSchedules",
                schema: "dbo");

            // Each stage's stored flag value is lost when this column is dropped.
            migrationBuilder.DropColumn(
                name: "SendToManger",
                schema: "dbo",
                table: "Rec_JobApplyingStages");
        }
    }
}
