/*
 * Builds each program's contexts on SQL Server options without contacting a server. It checks that
 * their models build, that their migrations load in order, and that the programs tell EF to ignore
 * pending model changes.
 */
using DAL.AdditionalHR.ApplicationContext;
using DAL.PMS.ApplicationContext;
using DAL.Recruitment.ApplicationContext;
using DAL.Training.ApplicationContext;
using Microsoft.AspNetCore.Hosting;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Diagnostics;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Xunit;

namespace Backend.Tests;

public class ContextModelTests
{
    /// <summary>
    /// Each context's name, which also names its migrations assembly, paired with the id its first
    /// migration must have.
    /// </summary>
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
        // GetMigrations lists the ids found in the migrations assembly. The list must start with
        // the given id and already be in ordinal order, so a migration id that sorts out of place
        // fails here.
        var migrations = context.Database.GetMigrations().ToList();
        Assert.Equal(initialMigration, migrations.First());
        Assert.Equal(migrations.OrderBy(m => m, StringComparer.Ordinal), migrations);
    }

    // The migrations' snapshots differ from the model (PMS, Recruitment): on SQL Server the per-request Migrate must apply
    // the migrations, not stop at PendingModelChangesWarning. No server is needed to read the options the programs give.
    [Fact]
    public void OnSqlServerTheProgramsContextsDoNotTurnPendingModelChangesIntoAnError()
    {
        // Reading Services builds each program's host with Provider set to SqlServer. The
        // AdditionalHR program is expected to register all four contexts, and the PMS program its
        // own.
        using var additionalHR = new OnSqlServer<API.AdditionalHR.Startup>();
        using var pms = new OnSqlServer<API.PMS.Startup>();
        using var scope = additionalHR.Services.CreateScope();
        using var pmsScope = pms.Services.CreateScope();
        var contexts = new DbContext[]
        {
            scope.ServiceProvider.GetRequiredService<AdditionalHRContext>(), scope.ServiceProvider.GetRequiredService<TrainingContext>(),
            scope.ServiceProvider.GetRequiredService<PMSContext>(), scope.ServiceProvider.GetRequiredService<RecruitmentContext>(),
            pmsScope.ServiceProvider.GetRequiredService<PMSContext>(),
        };
        foreach (var context in contexts)
        {
            Assert.Equal("Microsoft.EntityFrameworkCore.SqlServer", context.Database.ProviderName);
            // The warning behaviour is read from the options each program built, not from a live
            // database.
            var warnings = context.GetService<IDbContextOptions>().FindExtension<CoreOptionsExtension>().WarningsConfiguration;
            Assert.Equal(WarningBehavior.Ignore, warnings.GetBehavior(RelationalEventId.PendingModelChangesWarning));
        }
    }

    private class OnSqlServer<T> : Api<T> where T : class
    {
        protected override void ConfigureWebHost(IWebHostBuilder builder)
        {
            base.ConfigureWebHost(builder);
            // Added after the base class's collection, so SqlServer overrides its Sqlite provider.
            builder.ConfigureAppConfiguration((_, config) => config.AddInMemoryCollection(new Dictionary<string, string> { ["ConnectionData:Provider"] = "SqlServer" }));
        }
    }

    private static DbContext Create(string name)
    {
        const string server = "Server=.;Database=none;TrustServerCertificate=True";
        SqlServerStandIn.DatabaseSwitch.Provider = "SqlServer"; // a program started by another test may have left the stand-in chosen
        // Options only: UseSqlServer with a server that is never opened, and the migrations
        // assembly named after the context.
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
