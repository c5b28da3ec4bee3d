#nullable disable

using DAL.PMS.ApplicationContext;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Migrations.PMS.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(PMSContext))]
    [Migration("20241224080029_UpdateAppraisalEmployeeKPIAddEvaluatedBy")]
    public partial class UpdateAppraisalEmployeeKPIAddEvaluatedBy : Migration
    {
    }
}
