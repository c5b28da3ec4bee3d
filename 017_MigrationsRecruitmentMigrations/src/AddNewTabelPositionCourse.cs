/*
 * EF Core migration that creates dbo.Rec_PositionCourses, a link table pairing a course code from
 * Training.Courses with a position code from Positions, indexes both keys, and then runs a raw SQL
 * script. Down drops the table and removes the JobRequirementsAr and JobRequirementsEn columns
 * from Positions.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable
namespace Migrations.Recruitment.Migrations
{
    [DbContext(typeof(DAL.Recruitment.ApplicationContext.RecruitmentContext))]
    [Migration("20260301094849_AddNewTabelPositionCourse")]
    public partial class AddNewTabelPositionCourse : Migration
    {

        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // PositionCourseCode is a SQL Server identity seeded at 1 and stepping by 1, so rows
            // get 1, 2, 3 and so on without the caller supplying a key.
            migrationBuilder.CreateTable(
                name: "Rec_PositionCourses",
                schema: "dbo",
                columns: table => new
                {
                    PositionCourseCode = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    CourseCode = table.Column<string>(type: "nvarchar(30)", nullable: false),
                    PositionCode = table.Column<int>(type: "int", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Rec_PositionCourses", x => x.PositionCourseCode);
                    // With NoAction, deleting a course still referenced here makes SQL Server
                    // reject the delete rather than remove the linked rows.
                    table.ForeignKey(
                        name: "FK_Rec_PositionCourses_Courses_CourseCode",
                        column: x => x.CourseCode,
                        principalSchema: "Training",
                        principalTable: "Courses",
                        principalColumn: "CourseCode",
                        onDelete: ReferentialAction.NoAction);
                    // No principalSchema is given, so Positions resolves in the default schema,
                    // unlike Courses, which is pinned to Training.
                    table.ForeignKey(
                        name: "FK_Rec_PositionCourses_Positions_PositionCode",
                        column: x => x.PositionCode,
                        principalTable: "Positions",
                        principalColumn: "PositionCode",
                        onDelete: ReferentialAction.NoAction);
                });

            // These two indexes cover lookups and joins by course and by position on the foreign
            // key columns.
            migrationBuilder.CreateIndex(
                name: "IX_Rec_PositionCourses_CourseCode",
                schema: "dbo",
                table: "Rec_PositionCourses",
                column: "CourseCode");

            migrationBuilder.CreateIndex(
                name: "IX_Rec_PositionCourses_PositionCode",
                schema: "dbo",
                table: "Rec_PositionCourses",
                column: "PositionCode");


            // The SQL text comes from InsertQuery and runs only after the table and indexes exist.
            migrationBuilder.Sql(InsertQuery.InsertQueryAddColumPositions());

        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropTable(
                name: "Rec_PositionCourses",
                schema: "dbo");

            // Down removes these two Positions columns even though Up shows no step adding them.
            migrationBuilder.DropColumn(
                name: "JobRequirementsAr",
                table: "Positions");

            migrationBuilder.DropColumn(
                name: "JobRequirementsEn",
                table: "Positions");
        }
    }
}
