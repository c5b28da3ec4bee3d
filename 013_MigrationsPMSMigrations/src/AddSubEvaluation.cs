using DAL.PMS.ApplicationContext;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Migrations.PMS.Migrations
{
    [DbContext(typeof(PMSContext))]
    [Migration("20241024112434_AddSubEvaluation")]
    public partial class AddSubEvaluation : Migration
    {
    }
}
