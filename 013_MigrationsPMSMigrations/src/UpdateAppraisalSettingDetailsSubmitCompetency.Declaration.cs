using DAL.PMS.ApplicationContext;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore;

#nullable disable

namespace Migrations.PMS.Migrations
{
    public partial class UpdateAppraisalSettingDetailsSubmitCompetency : Migration
    {
    }
}
