#pragma warning disable CA1814 // Prefer jagged arrays over multidimensional
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;
using Microsoft.EntityFrameworkCore.Internal;
using Microsoft.EntityFrameworkCore;
using DAL.Recruitment.ApplicationContext;    
namespace Migrations.Recruitment.Migrations
{
    [DbContext(typeof(RecruitmentContext))]
    [Migration("20251106092054_addIsDefaultForPMSInQuestionTemplate")]
    public partial class addIsDefaultForPMSInQuestionTemplate : Migration
    {
    }
}
#pragma warning restore CA1814 // Prefer jagged arrays over multidimensional
