using Microsoft.EntityFrameworkCore.Migrations;

namespace Migrations.PMS.Migrations;
using DAL.PMS.ApplicationContext;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

/// <inheritdoc />
public partial class AddAppraisalSetting : Migration
{
}
