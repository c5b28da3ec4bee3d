using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Migrations.Recruitment.Migrations
{
    using Microsoft.EntityFrameworkCore.Infrastructure;

    /// <inheritdoc />
    [DbContext(typeof(DAL.Recruitment.ApplicationContext.RecruitmentContext))]
    [Migration("20260218084111_AddColumRecApplyForJob")]
    public partial class AddColumRecApplyForJob : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The script text comes from InsertQuery. Passing false leaves suppressTransaction
            // off, so the script runs inside the migration's transaction and is rolled back with
            // it if it fails.
            migrationBuilder.Sql(InsertQuery.InsertQueryAddColumApplyForJob(), false);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
        }
    }
}
