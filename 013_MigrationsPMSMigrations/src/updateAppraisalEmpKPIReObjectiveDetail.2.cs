using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Infrastructure;
using DAL.PMS.ApplicationContext;

#nullable disable

namespace Migrations.PMS.Migrations
{
    [DbContext(typeof(PMSContext))]
    [Migration("20241229085155_updateAppraisalEmpKPIReObjectiveDetail")]
    public partial class updateAppraisalEmpKPIReObjectiveDetail : Migration
    {
    }
}
