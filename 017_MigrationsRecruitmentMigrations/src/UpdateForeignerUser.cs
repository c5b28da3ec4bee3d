/*
 * Applies a data change to the recruitment database as an EF Core migration bound to
 * RecruitmentContext, running one raw SQL statement on upgrade. Down is empty, so reverting this
 * migration leaves that change in place.
 */
using System.Diagnostics.CodeAnalysis;
using DAL.Recruitment.ApplicationContext;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Migrations.Recruitment.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(RecruitmentContext))]
    [Migration("20260222122934_UpdateForeignerUser")]
    [SuppressMessage("Usage", "CA2211", Justification = "Migrations should always be able to alter the data.")]
    public partial class UpdateForeignerUser : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The SQL text comes from InsertQuery. The false argument leaves suppressTransaction
            // off, so the statement runs inside the migration's transaction.
            migrationBuilder.Sql(InsertQuery.GetQueryForeignerUserAddIsFromWFRequest(), false);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
        }
    }
}
