using DAL.PMS.ApplicationContext;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Migrations.PMS.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(PMSContext))]
    [Migration("20250202110918_UpdateCompetencyEvaluationTabls")]
    public partial class UpdateCompetencyEvaluationTabls : Migration
    {
    }
}
