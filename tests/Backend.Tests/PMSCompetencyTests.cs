using System.Net;
using Microsoft.Data.Sqlite;
using Xunit;

namespace Backend.Tests;

public class PMSCompetencyTests : IClassFixture<AdditionalHRApi>
{
    private readonly AdditionalHRApi _api;

    public PMSCompetencyTests(AdditionalHRApi api) => _api = api;

    private async Task Seed(params string[] sql)
    {
        await _api.CreateClient().GetAsync("api/Evaluation/GetEvaluationList");
        using var connection = new SqliteConnection($"Data Source={Path.Combine(_api.Folder, "AdditionalHR.db")}");
        connection.Open();
        foreach (var statement in sql)
        {
            using var command = connection.CreateCommand();
            command.CommandText = statement;
            command.ExecuteNonQuery();
        }
    }

    [Fact]
    public async Task ACompetencyTypeIsCreatedReadUpdatedAndDeleted()
    {
        await Seed("INSERT OR IGNORE INTO CompetencyRules (CompetencyRuleCode, Name, Arabic_Name) VALUES (1, 'Indicators', 'مؤشرات')");
        await _api.Post("api/CompetencyType", new { Name = "Behavioral", Arabic_Name = "سلوكية", CompetencyRuleCode = 1 });
        var found = (await _api.Post("api/CompetencyType/GetCompetencyTypeSearch", new { IsQuickSearch = true, SrchQuickSearch = "Behavioral", PagingRequest = new { PageNumber = 1, PageSize = 10 } }))["items"][0];
        var id = (int)found["competencyTypeCode"];
        Assert.Equal("Indicators", (string)found["competencyRuleName"]);
        await _api.Put("api/CompetencyType", new { CompetencyTypeCode = id, Name = "Leading", Arabic_Name = "قيادية", CompetencyRuleCode = 1 });
        Assert.Equal("Leading", (string)(await _api.Get($"api/CompetencyType/{id}"))["name"]);
        Assert.Contains(await _api.Get("api/CompetencyType/GetCompetencyTypeWithRuleList"), t => (string)t["competencyRuleName"] == "Indicators");
        Assert.Contains(await _api.Get("api/CompetencyType/GetCompetencyTypeWithRuleIndicatorsList"), t => (int)t["competencyTypeCode"] == id);
        Assert.Contains(await _api.Get("api/CompetencyType/GetCompetencyRuleList"), r => (string)r["name"] == "Indicators");
        await _api.Delete($"api/CompetencyType/{id}");
        await _api.Get($"api/CompetencyType/{id}", HttpStatusCode.InternalServerError);
    }

    [Fact]
    public async Task ACompetencyWithItsTypesIsCreatedReadUpdatedAndDeleted()
    {
        await Seed("INSERT OR IGNORE INTO CompetencyRules (CompetencyRuleCode, Name, Arabic_Name) VALUES (1, 'Indicators', 'مؤشرات')",
            "INSERT INTO CompetencyTypes (CompetencyTypeCode, Name, Arabic_Name, CompetencyRuleCode, CreatedBy, CreationDate) VALUES (101, 'Core', 'أساسية', 1, 1, '2026-01-01'), (102, 'Lead', 'قيادية', 1, 1, '2026-01-01')");
        await _api.Post("api/Competency", new { Name = "Teamwork", Arabic_Name = "العمل الجماعي", CompetencyTypes = new[] { 101 } });
        var page = await _api.Post("api/Competency/GetCompetencySearch", new { IsQuickSearch = true, SrchQuickSearch = "Teamwork", PagingRequest = new { PageNumber = 1, PageSize = 10 } });
        var id = (int)page["items"][0]["competencyCode"];
        await _api.Put("api/Competency", new { CompetencyCode = id, Name = "Cooperation", Arabic_Name = "التعاون", CompetencyTypes = new[] { 101, 102 } });
        var read = await _api.Get($"api/Competency/GetDetails/{id}");
        Assert.Equal("Cooperation", (string)read["name"]);
        Assert.Equal(new[] { 101, 102 }, read["competencyTypes"].Select(t => (int)t).OrderBy(t => t));
        Assert.Contains(await _api.Get("api/Competency/GetCompetencyList"), c => (string)c["name"] == "Cooperation");
        await _api.Delete($"api/Competency/{id}");
        await _api.Get($"api/Competency/{id}", HttpStatusCode.InternalServerError);
    }

    [Fact]
    public async Task ACompetencyElementIsCreatedForSectionsAndLevelsReadUpdatedAndDeleted()
    {
        await Seed("INSERT OR IGNORE INTO Competencies (CompetencyCode, Name, Arabic_Name, CreatedBy, CreationDate) VALUES (201, 'Focus', 'تركيز', 1, '2026-01-01')",
            "INSERT OR IGNORE INTO Sections (SectionCode, Name, Arabic_Name) VALUES ('S1', 'Sales', 'مبيعات')",
            "INSERT OR IGNORE INTO Levels (LevelCode, Name, Arabic_Name) VALUES (1, 'Staff', 'موظف'), (2, 'Head', 'رئيس')",
            "INSERT OR IGNORE INTO Positions (PositionCode, Name, Arabic_Name) VALUES ('P1', 'Clerk', 'كاتب')",
            "INSERT OR IGNORE INTO Employees (EmployeeCode, Name, Arabic_Name, SectionCode, PositionCode, LocationCode) VALUES (1, 'Ali', 'علي', 'S1', 'P1', NULL)");
        var element = new { Name = "Listens", Arabic_Name = "يستمع", ListCompetencies = new[] { 201 },
            CompetencyElementSections = new[] { new { SectionCode = "S1" } }, CompetencyElementLevels = new[] { new { LevelCode = 2 } },
            CompetencyElementPositions = new[] { new { PositionCode = "P1" } } };
        await _api.Post("api/CompetencyElement", element);
        var id = (int)(await _api.Post("api/CompetencyElement/GetCompetencyElementSearch", new { PagingRequest = new { PageNumber = 1, PageSize = 50 } }))
            .SelectToken("items").First(e => (string)e["name"] == "Listens")["competencyElementCode"];
        var details = await _api.Get($"api/CompetencyElement/GetDetails/{id}");
        Assert.Equal(("Sales", "Head", "Clerk"), ((string)details["competencyElementSections"][0]["sectionName"], (string)details["competencyElementLevels"][0]["levelName"], (string)details["competencyElementPositions"][0]["positionName"]));
        Assert.Equal("Sales", (string)(await _api.Get($"api/CompetencyElement/GetLstCompetencyElementSections?competencyElementCode={id}"))[0]["sectionName"]);
        Assert.Equal(new[] { false, true }, (await _api.Get($"api/CompetencyElement/GetLstCompetencyElementLevels?competencyElementCode={id}")).Select(l => (bool)l["isSelected"]).ToArray());
        Assert.True((bool)(await _api.Get($"api/CompetencyElement/CompetencyElementPositionsBySections?competencyElementCode={id}&lstSections=S1"))[0]["isSelected"]);
        await _api.Put("api/CompetencyElement", new { CompetencyElementCode = id, Name = "Hears", Arabic_Name = "يسمع", ForAllCompany = true, ListCompetencies = new[] { 201 } });
        Assert.Contains(await _api.Get("api/CompetencyElement/GetCompetencyElementList"), e => (string)e["name"] == "Hears");
        await _api.Delete($"api/CompetencyElement/{id}");
        await _api.Get($"api/CompetencyElement/{id}", HttpStatusCode.InternalServerError);
    }

    [Fact]
    public async Task AnEvaluationAndASubEvaluationAreCreatedReadUpdatedAndDeleted()
    {
        await _api.Post("api/Evaluation", new { Name = "Annual", Arabic_Name = "سنوي" });
        var evaluation = (int)(await _api.Post("api/Evaluation/GetEvaluationSearch", new { IsQuickSearch = true, SrchQuickSearch = "Annual", PagingRequest = new { PageNumber = 1, PageSize = 10 } }))["items"][0]["evaluationCode"];
        await _api.Put("api/Evaluation", new { EvaluationCode = evaluation, Name = "Yearly", Arabic_Name = "سنوي" });
        Assert.Equal("Yearly", (string)(await _api.Get($"api/Evaluation/{evaluation}"))["name"]);
        Assert.Contains(await _api.Get("api/Evaluation/GetEvaluationList"), e => (string)e["name"] == "Yearly");
        await _api.Delete($"api/Evaluation/{evaluation}");
        await _api.Get($"api/Evaluation/{evaluation}", HttpStatusCode.InternalServerError);

        await _api.Post("api/SubEvaluation", new { Name = "Half", Arabic_Name = "نصف", ReportCode = 3 });
        var sub = (int)(await _api.Post("api/SubEvaluation/GetSubEvaluationSearch", new { IsQuickSearch = true, SrchQuickSearch = "Half", PagingRequest = new { PageNumber = 1, PageSize = 10 } }))["items"][0]["subEvaluationCode"];
        await _api.Put("api/SubEvaluation", new { SubEvaluationCode = sub, Name = "Midyear", Arabic_Name = "نصف", ReportCode = 4 });
        Assert.Equal(4, (int)(await _api.Get($"api/SubEvaluation/{sub}"))["reportCode"]);
        Assert.Contains(await _api.Get("api/SubEvaluation/GetSubEvaluationList"), e => (string)e["name"] == "Midyear");
        await _api.Delete($"api/SubEvaluation/{sub}");
        await _api.Get($"api/SubEvaluation/{sub}", HttpStatusCode.InternalServerError);
    }
}
