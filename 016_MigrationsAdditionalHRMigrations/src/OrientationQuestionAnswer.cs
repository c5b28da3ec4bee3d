using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using DAL.AdditionalHR.ApplicationContext;

#nullable disable

#pragma warning disable CA1814 // Prefer jagged arrays over multidimensional

namespace Migrations.AdditionalHR.Migrations
{
    [DbContext(typeof(AdditionalHRContext))]
    [Migration("20251030135350_OrientationQuestionAnswer")]
    public partial class OrientationQuestionAnswer : Migration
    {
    }
}
