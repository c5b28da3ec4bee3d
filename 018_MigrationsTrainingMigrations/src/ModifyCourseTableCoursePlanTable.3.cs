namespace Migrations.Training.Migrations
{
    using Microsoft.EntityFrameworkCore.Infrastructure;
    using Microsoft.EntityFrameworkCore.Migrations;
    using DAL.Training.ApplicationContext;

    #nullable disable
#pragma warning disable CA1861

    /// <inheritdoc />
    [DbContext(typeof(TrainingContext))]
    [Migration("20250806081305_ModifyCourseTableCoursePlanTable")]
    public partial class ModifyCourseTableCoursePlanTable : Microsoft.EntityFrameworkCore.Migrations.Migration
    {
    }
}
