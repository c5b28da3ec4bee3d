using DAL.PMS.ApplicationContext;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Migrations.PMS.Migrations
{
    [DbContext(typeof(PMSContext))]
    [Migration("20241030070025_EvaluationTrackAndDetail")]
    public partial class EvaluationTrackAndDetail : Migration
    {
        
    }
}
