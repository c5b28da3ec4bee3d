using DAL.PMS.ApplicationContext;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore;

#nullable disable

namespace Migrations.PMS.Migrations
{
    [DbContext(typeof(PMSContext))]
    [Migration("20250121125528_UpdateAppraisalSettingDetailsSubmitCompetency")]
    public partial class UpdateAppraisalSettingDetailsSubmitCompetency : Migration
    {
    }
}
