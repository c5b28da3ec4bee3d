using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Migrations;
#nullable disable

namespace Migrations.PMS.Migrations
{
    [DbContext(typeof(DAL.PMS.ApplicationContext.PMSContext))]
    [Migration("20250203134720_UpdateCompetencyTypeEvaluationCreatedBy")]
    public partial class UpdateCompetencyTypeEvaluationCreatedBy : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {

        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {

        }
    }
}
