using DAL.PMS.ApplicationContext;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;

namespace Migrations.PMS.Migrations
{
    public partial class UpdateAppraisalEmployeeKPIAddResult : Migration
    {
    }
}
