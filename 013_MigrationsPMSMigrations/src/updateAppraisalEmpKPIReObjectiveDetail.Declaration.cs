using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Infrastructure;
using DAL.PMS.ApplicationContext;

#nullable disable

namespace Migrations.PMS.Migrations
{
    public partial class updateAppraisalEmpKPIReObjectiveDetail : Migration
    {
    }
}
