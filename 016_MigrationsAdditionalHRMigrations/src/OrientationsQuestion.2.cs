using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Migrations.AdditionalHR.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(DAL.AdditionalHR.ApplicationContext.AdditionalHRContext))]
    [Migration("20251102092608_OrientationsQuestion")]
    public partial class OrientationsQuestion : Migration
    {
    }
}
