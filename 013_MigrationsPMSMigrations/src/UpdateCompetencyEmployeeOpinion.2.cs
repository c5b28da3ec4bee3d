using DAL.PMS;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Migrations.PMS.Migrations
{
    [DbContext(typeof(DAL.PMS.ApplicationContext.PMSContext))]
    [Migration("20251109115500_UpdateCompetencyEmployeeOpinion")]
    /// <inheritdoc />
    public partial class UpdateCompetencyEmployeeOpinion : Migration
    {
    }
}
