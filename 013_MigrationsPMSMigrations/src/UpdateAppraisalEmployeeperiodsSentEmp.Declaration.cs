using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Migrations.PMS.Migrations
{
    public partial class UpdateAppraisalEmployeeperiodsSentEmp : Migration
    {
    }
}
