using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;
using DAL.Recruitment.ApplicationContext;

#nullable disable

namespace Migrations.Recruitment.Migrations
{
    [DbContext(typeof(RecruitmentContext))]
    [Migration("20250717131205_UpdateHiringDetailsAddBranchId")]
    public partial class UpdateHiringDetailsAddBranchId : Migration
    {
    }
}
