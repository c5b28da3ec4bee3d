#nullable disable

using DAL.Recruitment.ApplicationContext;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#pragma warning disable CA1814 // Prefer jagged arrays over multidimensional

namespace Migrations.Recruitment.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(RecruitmentContext))]
    [Migration("20250717101638_AddRecruitJobBranch")]
    public partial class AddRecruitJobBranch : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Each row links one Rec_RecruitJob to one BranchId. Nothing here makes the pair
            // unique, so the same job and branch can be linked twice.
            migrationBuilder.CreateTable(
                name: "Rec_RecruitJobBranchs",
                schema: "dbo",
                columns: table => new
                {
                    RecruitJobBranchCode = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    RecruitJobCode = table.Column<int>(type: "int", nullable: false),
                    BranchId = table.Column<int>(type: "int", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Rec_RecruitJobBranchs", x => x.RecruitJobBranchCode);
                    // Restrict means SQL Server rejects deleting a Rec_RecruitJob row while any
                    // link row still references it. Remove the links first.
                    table.ForeignKey(
                        name: "FK_Rec_RecruitJobBranchs_Rec_RecruitJob",
                        column: x => x.RecruitJobCode,
                        principalSchema: "dbo",
                        principalTable: "Rec_RecruitJob",
                        principalColumn: "RecruitJobCode",
                        onDelete: ReferentialAction.Restrict);
                });

            // SQL Server does not index foreign key columns by itself. This index serves lookups
            // by job and the reference checks made when a job is deleted.
            migrationBuilder.CreateIndex(
                name: "IX_Rec_RecruitJobBranchs_RecruitJobCode",
                schema: "dbo",
                table: "Rec_RecruitJobBranchs",
                column: "RecruitJobCode");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping the table also drops its key, foreign key and index, and discards every
            // stored link.
            migrationBuilder.DropTable(
                name: "Rec_RecruitJobBranchs",
                schema: "dbo");
        }
    }
}
