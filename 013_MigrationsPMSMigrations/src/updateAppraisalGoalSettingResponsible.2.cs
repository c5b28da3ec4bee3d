using DAL.PMS.ApplicationContext;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Migrations.PMS.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(PMSContext))]
    [Migration("20241117105936_updateAppraisalGoalSettingResponsible")]
    public partial class updateAppraisalGoalSettingResponsible : Migration
    {
    }
}
