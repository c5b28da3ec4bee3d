#nullable disable

using DAL.PMS.ApplicationContext;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

namespace Migrations.PMS.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(PMSContext))]
    [Migration("20241031074315_AddKPICalculationMethod")]
    public partial class AddKPICalculationMethod : Migration
    {
    }
}
