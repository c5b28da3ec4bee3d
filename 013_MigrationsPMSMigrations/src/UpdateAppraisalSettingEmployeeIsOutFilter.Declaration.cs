using DAL.PMS.ApplicationContext;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;

#nullable disable

namespace Migrations.PMS.Migrations
{
    /// <inheritdoc />
    public partial class UpdateAppraisalSettingEmployeeIsOutFilter : Migration
    {
    }
}
