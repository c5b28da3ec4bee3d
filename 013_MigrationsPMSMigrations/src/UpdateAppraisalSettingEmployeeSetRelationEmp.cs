using DAL.PMS.ApplicationContext;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Migrations.PMS.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(PMSContext))]
    [Migration("20251231132111_UpdateAppraisalSettingEmployeeSetRelationEmp")]
    public partial class UpdateAppraisalSettingEmployeeSetRelationEmp : Migration
    {
    }
}
