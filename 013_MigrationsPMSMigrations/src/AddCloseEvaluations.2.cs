#nullable disable

using DAL.PMS.ApplicationContext;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

namespace Migrations.PMS.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(PMSContext))]
    [Migration("20260311132238_AddCloseEvaluations")]
    public partial class AddCloseEvaluations : Migration
    {
    }
}
