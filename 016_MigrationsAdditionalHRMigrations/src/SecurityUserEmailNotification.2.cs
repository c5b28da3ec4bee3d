using DAL.AdditionalHR.ApplicationContext;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Migrations.AdditionalHR.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(AdditionalHRContext))]
    [Migration("20251109111742_SecurityUserEmailNotification")]
    public partial class SecurityUserEmailNotification : Migration
    {
    }
}
