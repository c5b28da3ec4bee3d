using System.Net;
using Microsoft.Data.Sqlite;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Backend.Tests;

public class PMSGoalTests : IClassFixture<AdditionalHRApi>
{
    private readonly AdditionalHRApi _api;

    public PMSGoalTests(AdditionalHRApi api) => _api = api;

    // Creates an item through its controller and returns its code from the controller's list.
    private async Task<int> Create(string controller, string list, string codeName, object body, string name)
    {
        await _api.Post($"api/{controller}", body);
        return (int)(await _api.Get($"api/{controller}/{list}")).Last(t => (string)t["name"] == name)[codeName];
    }

    [Fact]
    public async Task AGoalTypeIsCreatedReadUpdatedAndDeleted()
    {
        var id = await Create("GoalType", "GetGoalTypeList", "goalTypeCode", new { Name = "Strategic", Arabic_Name = "استراتيجي" }, "Strategic");
        await _api.Put("api/GoalType", new { GoalTypeCode = id, Name = "Operational", Arabic_Name = "تشغيلي" });
        Assert.Equal("Operational", (string)(await _api.Get($"api/GoalType/{id}"))["name"]);
        Assert.Contains((await _api.Post("api/GoalType/GetGoalTypeSearch", new { PagingRequest = new { PageNumber = 1, PageSize = 10 } }))["items"], t => (int)t["goalTypeCode"] == id);
        await _api.Delete($"api/GoalType/{id}");
        await _api.Get($"api/GoalType/{id}", HttpStatusCode.InternalServerError);
    }

    [Fact]
    public async Task AMeasureToolACompanyGoalAndAnObjectiveAreCreatedReadUpdatedAndDeleted()
    {
        var tool = await MeasureTool("Survey");
        await _api.Put("api/MeasureTool", new { MeasureToolCode = tool, Name = "Poll", Arabic_Name = "استطلاع", MeasureTypeCode = 1 });
        Assert.Equal("Poll", (string)(await _api.Get($"api/MeasureTool/{tool}"))["name"]);
        Assert.Contains((await _api.Post("api/MeasureTool/GetMeasureToolSearch", Search()))["items"], t => (int)t["measureToolCode"] == tool);

        var goal = await Create("CompanyGoal", "GetCompanyGoalList", "companyGoalCode", new { MeasureToolCode = tool, Name = "Growth", Arabic_Name = "نمو", DescriptionAr = "-", DescriptionEn = "-" }, "Growth");
        await _api.Put("api/CompanyGoal", new { CompanyGoalCode = goal, MeasureToolCode = tool, Name = "Grow", Arabic_Name = "نمو", DescriptionAr = "-", DescriptionEn = "-" });
        Assert.Equal("Grow", (string)(await _api.Get($"api/CompanyGoal/GetDetails/{goal}"))["name"]);
        Assert.Contains((await _api.Post("api/CompanyGoal/GetCompanyGoalSearch", Search()))["items"], t => (int)t["companyGoalCode"] == goal);

        var objective = await Create("Objective", "GetObjectiveList", "objectiveCode", new { MeasureToolCode = tool, Name = "Sell", Arabic_Name = "بيع", DescriptionAr = "-", DescriptionEn = "-", ListDepartments = new[] { "D1" } }, "Sell");
        await _api.Put("api/Objective", new { ObjectiveCode = objective, MeasureToolCode = tool, Name = "Sell more", Arabic_Name = "بيع", DescriptionAr = "-", DescriptionEn = "-", ListDepartments = new[] { "D1" } });
        Assert.Equal("Sell more", (string)(await _api.Get($"api/Objective/{objective}"))["name"]);
        Assert.Contains(await _api.Get("api/Objective/GetObjectiveListByDepartmentCode?departmentCode=D1"), t => (int)t["objectiveCode"] == objective);
        Assert.Contains((await _api.Post("api/Objective/GetObjectiveSearch", Search()))["items"], t => (int)t["objectiveCode"] == objective);

        await _api.Delete($"api/Objective/{objective}");
        await _api.Delete($"api/CompanyGoal/{goal}");
        await _api.Delete($"api/MeasureTool/{tool}");
        await _api.Get($"api/MeasureTool/{tool}", HttpStatusCode.InternalServerError);
    }

    [Fact]
    public async Task AnEvaluationTrackIsCreatedWithItsStepsReadUpdatedAndDeleted()
    {
        var id = await Create("EvaluationTrack", "GetEvaluationTrackList", "evaluationTrackCode", new { IndicatorTypeCode = 1, Name = "Track", Arabic_Name = "مسار", MaximumDays = 5,
            EvaluationTrackDetail = new[] { new { UserTypeCode = 1, StepNumber = 1 } } }, "Track");
        await _api.Put("api/EvaluationTrack", new { EvaluationTrackCode = id, IndicatorTypeCode = 1, Name = "Track 2", Arabic_Name = "مسار", MaximumDays = 7,
            EvaluationTrackDetail = new[] { new { UserTypeCode = 1, StepNumber = 1 }, new { UserTypeCode = 2, StepNumber = 2 } } });
        var track = await _api.Get($"api/EvaluationTrack/GetDetails/{id}");
        Assert.Equal(7, (int)track["maximumDays"]);
        Assert.Equal(2, track["evaluationTrackDetail"].Count());
        Assert.Contains((await _api.Post("api/EvaluationTrack/GetEvaluationTrackSearch", Search()))["items"], t => (int)t["evaluationTrackCode"] == id);
        await _api.Delete($"api/EvaluationTrack/{id}");
        await _api.Get($"api/EvaluationTrack/{id}", HttpStatusCode.InternalServerError);
    }

    private static object Search() => new { PagingRequest = new { PageNumber = 1, PageSize = 50 } };

    private async Task<int> MeasureTool(string name)
    {
        await _api.CreateClient().GetAsync("api/GoalType/GetGoalTypeList");
        Seed("INSERT OR IGNORE INTO MeasureToolTypes (MeasureTypeCode, Name, Arabic_Name) VALUES (1, 'Quantitative', 'كمي')");
        return await Create("MeasureTool", "GetMeasureToolList", "measureToolCode", new { Name = name, Arabic_Name = "أداة", MeasureTypeCode = 1 }, name);
    }

    // Rows the ERP or other screens own, straight into the stand-in's file.
    private void Seed(params string[] sql)
    {
        using var connection = new SqliteConnection($"Data Source={Path.Combine(_api.Folder, "AdditionalHR.db")}");
        connection.Open();
        foreach (var statement in sql)
        {
            using var command = connection.CreateCommand();
            command.CommandText = statement;
            command.ExecuteNonQuery();
        }
    }
}
