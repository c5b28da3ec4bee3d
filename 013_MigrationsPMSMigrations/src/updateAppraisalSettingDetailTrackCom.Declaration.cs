using DAL.PMS.ApplicationContext;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

#pragma warning disable CA1814 // Prefer jagged arrays over multidimensional

namespace Migrations.PMS.Migrations
{
    /// <inheritdoc />
    public partial class updateAppraisalSettingDetailTrackCom : Migration
    {
    }
}
