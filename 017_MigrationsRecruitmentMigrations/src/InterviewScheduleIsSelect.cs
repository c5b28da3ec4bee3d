using DAL.Recruitment.ApplicationContext;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Migrations.Recruitment.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(RecruitmentContext))]
    [Migration("20250727134256_InterviewScheduleIsSelect")]
    public partial class InterviewScheduleIsSelect : Migration
    {
    }
}
