using DAL.AdditionalHR.ApplicationContext;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;

#nullable disable

namespace Migrations.AdditionalHR.Migrations
{
    [DbContext(typeof(AdditionalHRContext))]
    [Migration("20251005085049_ChangeSurveyTableNameAnsSurveyQuestion")]
    public partial class ChangeSurveyTableNameAnsSurveyQuestion : Migration
    {
    }
}
