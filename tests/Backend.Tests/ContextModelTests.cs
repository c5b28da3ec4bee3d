using DAL.AdditionalHR.ApplicationContext;
using DAL.PMS.ApplicationContext;
using DAL.Recruitment.ApplicationContext;
using DAL.Training.ApplicationContext;
using Microsoft.EntityFrameworkCore;
using Xunit;

namespace Backend.Tests;

public class ContextModelTests
{
    public static TheoryData<string, string> Contexts => new()
    {
        { "PMS", "20220705092105_AddMeasureSettingTables" },
        { "AdditionalHR", "20250923123102_SurveyCategory" },
        { "Recruitment", "20221227095445_AddLockupTablesWithAudit" },
        { "Training", "20231106130030_InitializeDb" },
    };

    [Theory]
    [MemberData(nameof(Contexts))]
    public void EachContextBuildsItsModelAndListsItsMigrationsInOrder(string name, string initialMigration)
    {
        using DbContext context = Create(name);

        Assert.NotEmpty(context.Model.GetEntityTypes());
        var migrations = context.Database.GetMigrations().ToList();
        Assert.Equal(initialMigration, migrations.First());
        Assert.Equal(migrations.OrderBy(m => m, StringComparer.Ordinal), migrations);
    }

    private static DbContext Create(string name)
    {
        const string server = "Server=.;Database=none;TrustServerCertificate=True";
        SqlServerStandIn.DatabaseSwitch.Provider = "SqlServer"; // a program started by another test may have left the stand-in chosen
        DbContextOptionsBuilder<T> With<T>() where T : DbContext =>
            new DbContextOptionsBuilder<T>().UseSqlServer(server, x => x.MigrationsAssembly("Migrations." + name));
        return name switch
        {
            "PMS" => new PMSContext(With<PMSContext>().Options),
            "AdditionalHR" => new AdditionalHRContext(With<AdditionalHRContext>().Options),
            "Recruitment" => new RecruitmentContext(With<RecruitmentContext>().Options),
            _ => new TrainingContext(With<TrainingContext>().Options),
        };
    }
}
