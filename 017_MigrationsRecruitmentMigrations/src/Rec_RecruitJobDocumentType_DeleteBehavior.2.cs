using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Infrastructure;
using DAL.Recruitment.ApplicationContext;
using Microsoft.EntityFrameworkCore;

#nullable disable

namespace Migrations.Recruitment.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(RecruitmentContext))]
    [Migration("20260217125445_Rec_RecruitJobDocumentType_DeleteBehavior")]
    public partial class Rec_RecruitJobDocumentType_DeleteBehavior : Migration
    {
    }
}
