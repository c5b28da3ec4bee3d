/*
 * Schema migration for the Training context that adds a nullable boolean IsRequiredPositionCourse
 * column to Training.CoursePlans on apply and removes it on rollback.
 */
using DAL.Training.ApplicationContext;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Migrations.Training.Migrations
{
    [DbContext(typeof(TrainingContext))]
    [Migration("20260329101047_AddCoursePlansIsRequiredPositionCourse")]
    public partial class AddCoursePlansIsRequiredPositionCourse : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Because the column is nullable with no default, existing CoursePlans rows get NULL
            // instead of needing a value.
            migrationBuilder.AddColumn<bool>(
                name: "IsRequiredPositionCourse",
                schema: "Training",
                table: "CoursePlans",
                type: "bit",
                nullable: true);
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping the column loses any values stored in it, and reapplying Up brings it back
            // with all rows NULL.
            migrationBuilder.DropColumn(
                name: "IsRequiredPositionCourse",
                schema: "Training",
                table: "CoursePlans");
        }
    }
}
