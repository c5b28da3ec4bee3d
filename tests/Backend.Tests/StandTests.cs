/*
 * Runs two hosted programs, the AdditionalHR one and the PMS one, through shared class fixtures
 * and checks how each is wired. The first test reads every concrete controller type in a program's
 * assembly. Each one must be buildable from a request scope's services, and its name, without the
 * "Controller" suffix, must appear as a tag in the generated Swagger document. The second test
 * writes branch rows into both fixtures' client databases. It then sends requests whose headers
 * name a server folder, database and branch, and checks which database file receives the tables
 * and rows. It also checks what the static ConnectionManager holds after each request.
 */
using System.Net;
using DAL.AdditionalHR.ApplicationContext;
using DAL.PMS.ApplicationContext;
using DAL.Recruitment.ApplicationContext;
using DAL.Training.ApplicationContext;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;
using SqlServerStandIn;
using ConnectionManager = DAL.PMS.ApplicationContext.ConnectionManager;
using Xunit;

namespace Backend.Tests;

/// <summary>
/// xUnit builds one instance of each fixture and shares it across all tests here, so the branch
/// rows written by one test stay in the fixtures' folders for the rest.
/// </summary>
public class StandTests : IClassFixture<AdditionalHRApi>, IClassFixture<PMSApi>
{
    private readonly AdditionalHRApi _additionalHR;
    private readonly PMSApi _pms;

    public StandTests(AdditionalHRApi additionalHR, PMSApi pms) => (_additionalHR, _pms) = (additionalHR, pms);

    [Fact]
    public async Task EachProgramResolvesEveryControllerAndListsItInSwagger()
    {
        await EachControllerResolvesAndIsListed(_additionalHR, typeof(API.AdditionalHR.Startup));
        await EachControllerResolvesAndIsListed(_pms, typeof(API.PMS.Startup));
    }

    /// <summary>
    /// The tag set is built from the Swagger JSON. Each child of "paths" is a property whose value
    /// is the path item, each child of that is one HTTP method's operation, and each operation's
    /// "tags" array is flattened into the set. For example, a MeasureTypeController is expected
    /// under the tag "MeasureType".
    /// </summary>
    private static async Task EachControllerResolvesAndIsListed<T>(Api<T> api, Type startup) where T : class
    {
        var controllers = startup.Assembly.GetTypes().Where(t => typeof(ControllerBase).IsAssignableFrom(t) && !t.IsAbstract).ToList();
        Assert.NotEmpty(controllers);
        var tags = (await api.Get("swagger/v1/swagger.json"))["paths"].Children().SelectMany(p => p.First.Children())
            .SelectMany(operation => operation.First["tags"].Select(tag => (string)tag)).ToHashSet();

        await api.Get("api/none", HttpStatusCode.NotFound); // any request first creates the tables that some services read when built
        // All controllers are built from one scope, so its scoped services are shared between
        // them. ActivatorUtilities fills each constructor parameter from that provider and throws
        // when one cannot be resolved, so a missing registration fails here even though
        // controllers are not registered themselves.
        using var scope = api.Services.CreateScope();
        foreach (var controller in controllers)
        {
            Assert.NotNull(ActivatorUtilities.CreateInstance(scope.ServiceProvider, controller));
            Assert.Contains(controller.Name.EndsWith("Controller") ? controller.Name[..^"Controller".Length] : controller.Name, tags);
        }
    }

    [Fact]
    public async Task TheHeadersChooseTheBranchDatabaseAndAMissingDbNameFallsBackToTheSettings()
    {
        // The branch "server" is a folder under the AdditionalHR fixture's folder, and its
        // database files are created inside it. The same folder is later used for the PMS request
        // too.
        var server = Path.Combine(_additionalHR.Folder, "branch3");
        // Each fixture reads its own client database, so the branch, the setting key and the
        // branch's value for it are inserted into both.
        foreach (var folder in new[] { _additionalHR.Folder, _pms.Folder })
            Execute(DatabaseSwitch.ConnectionString(folder, "DALTATO.ERP_Client"),
                "INSERT INTO Branches (BranchId, Name, DataBaseName) VALUES (3, 'Riyadh', 'Branch3')",
                "INSERT INTO AppSettings (AppSettingId, KeySetting) VALUES (3, 'CountryCode')",
                "INSERT INTO AppSettingsBranches (BranchId, AppSettingId, ValueSetting) VALUES (3, 3, 'SA')");
        var headers = new Dictionary<string, string> { ["dbServer"] = server, ["dbName"] = "Branch3", ["logDbName"] = "Branch3_Log", ["ClientCode"] = "1", ["BranchId"] = "3" };

        // The request is made for its side effects: loading the branch into ConnectionManager and
        // creating the Branch3 file with its tables. The 500 only reflects the empty measure-type
        // data.
        await _additionalHR.Send(HttpMethod.Get, "api/MeasureType/GetList", null, HttpStatusCode.InternalServerError, headers: headers); // no rows yet
        // The alias points at the PMS data layer's ConnectionManager, and it is filled by the
        // AdditionalHR program's request. The country code comes from the branch's
        // AppSettingsBranches value joined to the CountryCode key.
        Assert.Equal(("Riyadh", "SA", "CountryCode"), (ConnectionManager.Branch.Name, ConnectionManager.CountryCode, ConnectionManager.Branch.BranchAppSettings.Single().KeySetting));
        // The table names are read from sqlite_master, the catalog of the database file behind the
        // connection string.
        var tables = Execute(DatabaseSwitch.ConnectionString(server, "Branch3"), "SELECT name FROM sqlite_master WHERE type = 'table'");
        // For each of the four contexts, Except leaves the model's tables that the file lacks. An
        // empty result means every table of every context was created in Branch3.
        using (var scope = _additionalHR.Services.CreateScope())
            foreach (var context in new DbContext[] { scope.ServiceProvider.GetRequiredService<AdditionalHRContext>(), scope.ServiceProvider.GetRequiredService<TrainingContext>(),
                scope.ServiceProvider.GetRequiredService<PMSContext>(), scope.ServiceProvider.GetRequiredService<RecruitmentContext>() })
                Assert.Empty(context.Model.GetRelationalModel().Tables.Select(t => t.Name).Except(tables));

        // The measure type refers to how-to-measure code 1 and target value type code 2, so those
        // rows are written first.
        Execute(DatabaseSwitch.ConnectionString(server, "Branch3"),
            "INSERT INTO Trgt_HowToMeasures (HowToMeasureCode, Name, Arabic_Name) VALUES (1, 'Figure', 'Figure')",
            "INSERT INTO Trgt_TargetValueTypes (TargetValueTypeCode, Name, Arabic_Name) VALUES (2, 'Numeric', 'Numeric')",
            "INSERT INTO Trgt_MeasureTypes (MeasureTypeCode, Name, Arabic_Name, HowToMeasureCode, TargetValueTypeCode, IsPredeFined, Audit_CreatedBy, Audit_CreationDate) VALUES (2, 'Figure', 'Figure', 1, 2, 1, 1, GETDATE())");
        Assert.Equal("Figure", (string)(await _additionalHR.Send(HttpMethod.Get, "api/MeasureType/GetList", headers: headers)).Single()["name"]);

        // Without dbName, the database name falls back to the program's settings. The posted row
        // is therefore expected in the AdditionalHR file inside the same branch folder, not in
        // Branch3.
        headers.Remove("dbName");
        await _additionalHR.Send(HttpMethod.Post, "api/HowToMeasure", new { Name = "Saving", Arabic_Name = "Saving" }, headers: headers);
        Assert.Equal(["Saving"], Execute(DatabaseSwitch.ConnectionString(server, "AdditionalHR"), "SELECT Name FROM Trgt_HowToMeasures"));

        headers["dbName"] = "PMS3";
        // The PMS program also creates its database, here PMS3, on any request, even one answered
        // 404. It also reloads the branch into the same static manager.
        await _pms.Send(HttpMethod.Get, "api/none", null, HttpStatusCode.NotFound, headers: headers);
        Assert.Equal("Riyadh", ConnectionManager.Branch.Name);
        Assert.Contains("Trgt_MeasureTypes", Execute(DatabaseSwitch.ConnectionString(server, "PMS3"), "SELECT name FROM sqlite_master WHERE type = 'table'"));
    }

    // Data the ERP owns, written straight into a stand-in file; returns the first column of the statements' rows.
    private static List<string> Execute(string connectionString, params string[] statements) => AdditionalHRApi.Rows(new StandInConnection(connectionString), statements);
}
