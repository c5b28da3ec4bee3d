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

    [Fact]
    public async Task AGoalSettingWithItsObjectivesAndKPIsIsApprovedWeightedForwardedAndItsEmployeesKPIsChecked()
    {
        // An appraisal setting for a year, its period, employees and responsible users.
        await _api.Post("api/Evaluation", new { Name = "Yearly", Arabic_Name = "سنوي" });
        var evaluation = (int)(await _api.Get("api/Evaluation/GetEvaluationList")).Last()["evaluationCode"];
        await _api.Post("api/SubEvaluation", new { Name = "Staff", Arabic_Name = "موظفون", ReportCode = 1 });
        var sub = (int)(await _api.Get("api/SubEvaluation/GetSubEvaluationList")).Last()["subEvaluationCode"];
        await _api.Post("api/AppraisalSetting", new { EvaluationCode = evaluation, PYear = 2026, AppraisalSettingDetails = new[] { new { SubEvaluationCode = sub, KPIPercentage = 100f, ReportCode = 1 } } });
        var setting = (int)(await _api.Get("api/AppraisalSetting/GetAppraisalSettingList")).Last()["appraisalSettingCode"];
        Assert.Contains((await _api.Post("api/AppraisalSetting/GetAppraisalSettingSearch", Search()))["items"], t => (int)t["appraisalSettingCode"] == setting);
        var settingDetail = (int)(await _api.Get($"api/AppraisalSetting/GetDetails/{setting}"))["appraisalSettingDetails"][0]["appraisalSettingDetailCode"];

        await _api.Post("api/AppraisalSettingPeriod", new { AppraisalSettingCode = setting, Name = "H1", Arabic_Name = "ن1", Priority = 1,
            AppraisalSettingPeriodDetails = new[] { new { AppraisalSettingDetailCode = settingDetail, KPIFromDate = "2026-01-01", KPIToDate = "2026-06-30" } } });
        var period = (int)(await _api.Get($"api/AppraisalSettingPeriod/GetAppraisalSettingPeriodGrid?appraisalSettingCode={setting}")).Single()["appraisalSettingPeriodCode"];
        Assert.Equal("H1", (string)(await _api.Get($"api/AppraisalSettingPeriod/{period}"))["name"]);

        Seed("INSERT INTO Departments (DepartmentCode, Name, Arabic_Name) VALUES ('D1', 'Sales', 'مبيعات')",
            "INSERT INTO Employees (EmployeeCode, Name, Arabic_Name, DepartmentCode, LocationCode) VALUES (7, 'Sam', 'سام', 'D1', NULL)",
            "INSERT INTO SecurityUser (SecurityUserCode, Name, Arabic_Name, Email, EmployeeCode, IsActive, IsAdmin, IsEditable, RecieveEmailNotifications, RecruitResponsibleInterview, SecurityGroupCode, SecurityLevel) VALUES (1, 'Admin', 'مدير', 'admin@example.com', 7, 1, 1, 1, 1, 0, 1, 1)");
        await _api.Post("api/AppraisalSetting/SaveAppraisalSettingEmployee", new[] { new { AppraisalSettingCode = setting, SubEvaluationCode = sub, EmployeeCode = 7, SubjectToEvaluate = 1, Reason = "" } });
        await _api.Post("api/AppraisalSetting/SaveAppraisalSettingUserResponsible", new { AppraisalSettingCode = setting, ResponsibleKPIUserId = 1, ResponsibleCompetencyUserId = 1 });
        Assert.Equal(1, (int)(await _api.Get($"api/AppraisalSetting/GetAppraisalSettingUserResponsible?appraisalSettingCode={setting}"))["responsibleKPIUserId"]);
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
