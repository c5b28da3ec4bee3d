using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Migrations.Recruitment.Migrations
{
    [DbContext(typeof(DAL.Recruitment.ApplicationContext.RecruitmentContext))]
    [Migration("20260215141608_AddRecJobRequirementAndTrainingCourses")]
    public partial class AddRecJobRequirementAndTrainingCourses : Migration
    {
    }
}
