using Microsoft.EntityFrameworkCore.Migrations;

#pragma warning disable CA1814 // Prefer jagged arrays over multidimensional

#nullable disable

namespace Migrations.PMS.Migrations
{
    /// <inheritdoc />
    [global::Microsoft.EntityFrameworkCore.Infrastructure.DbContext(typeof(global::DAL.PMS.ApplicationContext.PMSContext))]
    [global::Microsoft.EntityFrameworkCore.Migrations.Migration("20241023100220_AddCompetencyTypes")]
    public partial class AddCompetencyTypes : Migration
    {
    }
}
