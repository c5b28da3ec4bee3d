using DAL.PMS.ApplicationContext;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;


#pragma warning disable CA1814 // Предпочитайте использовать "многомерные" массивы, а не массивы с неправильной формой

namespace Migrations.PMS.Migrations
{
    /// <inheritdoc />
    public partial class KPIElementUserType : Migration
    {
    }
}
