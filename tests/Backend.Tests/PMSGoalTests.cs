/*
 * Drives the performance-goal API end to end over HTTP through one shared AdditionalHRApi fixture,
 * and checks results by reading the returned JSON as Newtonsoft tokens. Small entities are
 * created, read, updated and deleted, looked up by their name or code. The long test walks an
 * appraisal year from setting and company goals through department objectives, approval,
 * per-employee KPI targets, monitoring and a reference result. Rows the API never creates are
 * written straight into the SQLite database through Seed. Because the fixture and its data outlive
 * each test, lookups take the newest matching row or filter on codes made in the same test.
 */
using System.Net;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Backend.Tests;

/// <summary>
/// IClassFixture gives every test in the class the same AdditionalHRApi instance, so rows one test
/// creates stay visible to the others and seeding has to tolerate running more than once.
/// </summary>
public class PMSGoalTests : IClassFixture<AdditionalHRApi>
{
    /// <summary>
    /// The one fixture through which every request and raw SQL statement is issued; no other state
    /// is kept between calls.
    /// </summary>
    private readonly AdditionalHRApi _api;

    public PMSGoalTests(AdditionalHRApi api) => _api = api;

    // Creates an item through its controller and returns its code from the controller's list.
    private async Task<int> Create(string controller, string list, string codeName, object body, string name)
    {
        // The POST result is ignored because the new code is not taken from it; it is read back
        // from the list instead.
        await _api.Post($"api/{controller}", body);
        // Last picks the newest row with that name, so a name reused by an earlier test still
        // yields this call's code; if no row matches, Last throws and the test fails. Field names
        // are read in camelCase, matching the JSON the API returns.
        return (int)(await _api.Get($"api/{controller}/{list}")).Last(t => (string)t["name"] == name)[codeName];
    }

    [Fact]
    public async Task AGoalTypeIsCreatedReadUpdatedAndDeleted()
    {
        // Creates goal type "Strategic", and its code drives every later call here, so the test
        // does not depend on codes left by other tests.
        var id = await Create("GoalType", "GetGoalTypeList", "goalTypeCode", new { Name = "Strategic", Arabic_Name = "استراتيجي" }, "Strategic");
        // The PUT carries the code read back by Create, so it renames the same row to
        // "Operational" instead of adding another.
        await _api.Put("api/GoalType", new { GoalTypeCode = id, Name = "Operational", Arabic_Name = "تشغيلي" });
        Assert.Equal("Operational", (string)(await _api.Get($"api/GoalType/{id}"))["name"]);
        // Only the first page of ten is searched, so this check holds only while the new goal type
        // lands on that page.
        Assert.Contains((await _api.Post("api/GoalType/GetGoalTypeSearch", new { PagingRequest = new { PageNumber = 1, PageSize = 10 } }))["items"], t => (int)t["goalTypeCode"] == id);
        // After the delete, reading the same code is expected to come back as InternalServerError,
        // which is how this API reports a row that is gone.
        await _api.Delete($"api/GoalType/{id}");
        await _api.Get($"api/GoalType/{id}", HttpStatusCode.InternalServerError);
    }

    [Fact]
    public async Task AMeasureToolACompanyGoalAndAnObjectiveAreCreatedReadUpdatedAndDeleted()
    {
        // MeasureTool seeds the only measure type and returns the new tool's code, which the
        // company goal and objective below both point at.
        var tool = await MeasureTool("Survey");
        await _api.Put("api/MeasureTool", new { MeasureToolCode = tool, Name = "Poll", Arabic_Name = "استطلاع", MeasureTypeCode = 1 });
        Assert.Equal("Poll", (string)(await _api.Get($"api/MeasureTool/{tool}"))["name"]);
        Assert.Contains((await _api.Post("api/MeasureTool/GetMeasureToolSearch", Search()))["items"], t => (int)t["measureToolCode"] == tool);
        // Single holds because MeasureTool seeds type 1 with INSERT OR IGNORE, so there is exactly
        // one measure type however often the helper runs.
        Assert.Equal("Quantitative", (string)(await _api.Get("api/MeasureTool/GetMeasureToolTypeList")).Single()["name"]);

        // The company goal and objective reference the tool by code, so the tool must exist before
        // either is posted.
        var goal = await Create("CompanyGoal", "GetCompanyGoalList", "companyGoalCode", new { MeasureToolCode = tool, Name = "Growth", Arabic_Name = "نمو", DescriptionAr = "-", DescriptionEn = "-" }, "Growth");
        await _api.Put("api/CompanyGoal", new { CompanyGoalCode = goal, MeasureToolCode = tool, Name = "Grow", Arabic_Name = "نمو", DescriptionAr = "-", DescriptionEn = "-" });
        Assert.Equal("Grow", (string)(await _api.Get($"api/CompanyGoal/GetDetails/{goal}"))["name"]);
        Assert.Contains((await _api.Post("api/CompanyGoal/GetCompanyGoalSearch", Search()))["items"], t => (int)t["companyGoalCode"] == goal);

        var objective = await Create("Objective", "GetObjectiveList", "objectiveCode", new { MeasureToolCode = tool, Name = "Sell", Arabic_Name = "بيع", DescriptionAr = "-", DescriptionEn = "-", ListDepartments = new[] { "D1" } }, "Sell");
        await _api.Put("api/Objective", new { ObjectiveCode = objective, MeasureToolCode = tool, Name = "Sell more", Arabic_Name = "بيع", DescriptionAr = "-", DescriptionEn = "-", ListDepartments = new[] { "D1" } });
        Assert.Equal("Sell more", (string)(await _api.Get($"api/Objective/{objective}"))["name"]);
        // The objective was saved with department list ["D1"], so filtering objectives by
        // departmentCode D1 must return it.
        Assert.Contains(await _api.Get("api/Objective/GetObjectiveListByDepartmentCode?departmentCode=D1"), t => (int)t["objectiveCode"] == objective);
        Assert.Contains((await _api.Post("api/Objective/GetObjectiveSearch", Search()))["items"], t => (int)t["objectiveCode"] == objective);

        // Deletes run from the objective and company goal that reference the tool down to the tool
        // itself, and only the tool's absence is checked afterwards.
        await _api.Delete($"api/Objective/{objective}");
        await _api.Delete($"api/CompanyGoal/{goal}");
        await _api.Delete($"api/MeasureTool/{tool}");
        await _api.Get($"api/MeasureTool/{tool}", HttpStatusCode.InternalServerError);
    }

    [Fact]
    public async Task AnEvaluationTrackIsCreatedWithItsStepsReadUpdatedAndDeleted()
    {
        // The track starts with a single step for user type 1 and a limit of 5 days.
        var id = await Create("EvaluationTrack", "GetEvaluationTrackList", "evaluationTrackCode", new { IndicatorTypeCode = 1, Name = "Track", Arabic_Name = "مسار", MaximumDays = 5,
            EvaluationTrackDetail = new[] { new { UserTypeCode = 1, StepNumber = 1 } } }, "Track");
        // The update sends two steps and 7 days, and the read below expects exactly two detail
        // rows, so the saved steps follow the list sent rather than being added to the old one.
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
        var (setting, sub, settingDetail) = await AppraisalSetting();
        // A freshly created setting is expected to show up in its own search page at once.
        Assert.Contains((await _api.Post("api/AppraisalSetting/GetAppraisalSettingSearch", Search()))["items"], t => (int)t["appraisalSettingCode"] == setting);

        // One period "H1" covering the first half year is tied to the setting's only detail; its
        // code is needed later as the employees' first KPI period.
        await _api.Post("api/AppraisalSettingPeriod", new { AppraisalSettingCode = setting, Name = "H1", Arabic_Name = "ن1", Priority = 1,
            AppraisalSettingPeriodDetails = new[] { new { AppraisalSettingDetailCode = settingDetail, KPIFromDate = "2026-01-01", KPIToDate = "2026-06-30" } } });
        // Single holds because the setting was created by this test, so its period grid holds only
        // the period just posted.
        var period = (int)(await _api.Get($"api/AppraisalSettingPeriod/GetAppraisalSettingPeriodGrid?appraisalSettingCode={setting}")).Single()["appraisalSettingPeriodCode"];
        Assert.Equal("H1", (string)(await _api.Get($"api/AppraisalSettingPeriod/{period}"))["name"]);

        // Seeds department D1, employees 7 and 8, mail templates and security user 1, which the
        // employee, responsible-user and mail calls that follow refer to.
        SeedErpRows();
        // Employee 7 is placed under the setting's sub-evaluation and marked as subject to
        // evaluation; this is the employee whose KPI targets are set later.
        await _api.Post("api/AppraisalSetting/SaveAppraisalSettingEmployee", new[] { new { AppraisalSettingCode = setting, SubEvaluationCode = sub, EmployeeCode = 7, SubjectToEvaluate = 1, Reason = "" } });
        await _api.Post("api/AppraisalSetting/SaveAppraisalSettingUserResponsible", new { AppraisalSettingCode = setting, ResponsibleKPIUserId = 1, ResponsibleCompetencyUserId = 1 });
        // User 1 is both KPI and competency responsible, and the read back confirms the KPI side
        // was stored.
        Assert.Equal(1, (int)(await _api.Get($"api/AppraisalSetting/GetAppraisalSettingUserResponsible?appraisalSettingCode={setting}"))["responsibleKPIUserId"]);
        // Actions that take only query parameters are posted with a null body.
        await _api.Post($"api/AppraisalSetting/SendAppraisalSettingMail?appraisalSettingCode={setting}", null);

        // The KPI-responsible user sets the year's company goals and sends each to its department managers.
        var tool = await MeasureTool("Count");
        var goalType = await Create("GoalType", "GetGoalTypeList", "goalTypeCode", new { Name = "Financial", Arabic_Name = "مالي" }, "Financial");
        var companyGoal = await Create("CompanyGoal", "GetCompanyGoalList", "companyGoalCode", new { MeasureToolCode = tool, Name = "Revenue", Arabic_Name = "إيراد" }, "Revenue");
        var objective = await Create("Objective", "GetObjectiveList", "objectiveCode", new { MeasureToolCode = tool, Name = "New clients", Arabic_Name = "عملاء", ListDepartments = new[] { "D1" } }, "New clients");
        // Calculation method 1 must exist before the KPI element below names it.
        Seed("INSERT INTO KPICalculationMethods (CalculationMethodCode, Name, Arabic_Name) VALUES (1, 'Sum', 'مجموع')");
        // The element is enabled for reference requests, and the reference check at the end
        // expects exactly one employee KPI row for this setting.
        await _api.Post("api/KPIElement", new { MeasureToolCode = tool, Name = "Calls", Arabic_Name = "مكالمات", CalculationMethodCode = 1, ISEnableReferenceRequest = true, KPIElementUserType = new[] { new { UserTypeCode = 1 } } });
        // Last takes the element just posted, the newest in the list.
        var kpi = (int)(await _api.Get("api/KPIElement/GetKPIElementList")).Last()["kpiElementCode"];

        // The goal-setting search lists the appraisal setting before any goal setting exists for
        // it; this search returns a bare array, not a paged object with items.
        Assert.Contains(await _api.Post("api/AppraisalGoalSetting/GetAppraisalGoalSettingSearch", Search()), t => (int)t["appraisalSettingCode"] == setting);
        // One company goal carries the whole weight of 100 with a target of 50.
        await _api.Post("api/AppraisalGoalSetting", new { AppraisalSettingCode = setting, AppraisalGoalSettingDetails = new[] { new { CompanyGoalCode = companyGoal, GoalTypeCode = goalType, MeasureToolCode = tool, Weight = 100f, Target = 50f } } });
        // Rows from other tests share the search, so the goal setting is picked by the appraisal
        // setting this test created.
        var goalSetting = (int)(await _api.Post("api/AppraisalGoalSetting/GetAppraisalGoalSettingSearch", Search())).Single(t => (int)t["appraisalSettingCode"] == setting)["appraisalGoalSettingCode"];
        var goalDetail = (int)(await _api.Get($"api/AppraisalGoalSetting/{goalSetting}"))["appraisalGoalSettingDetails"][0]["appraisalGoalSettingDetailCode"];
        Assert.Equal("Revenue", (string)(await _api.Get($"api/AppraisalGoalSetting/GetDetails/{goalSetting}"))["appraisalGoalSettingDetails"][0]["companyGoalName"]);
        // User 1 becomes the manager responsible for department D1 on this goal line; the property
        // names are sent exactly as the API binds them.
        await _api.Post("api/AppraisalGoalSetting/SaveAppraisalGoalSettingDetailResponsible", new { AppraisalGoalSettingDetailCode = goalDetail, DeparmentCode = "D1", MangerUserCode = 1 });
        Assert.Equal("D1", (string)(await _api.Get($"api/AppraisalGoalSetting/GetAppraisalGoalSettingDetailResponsible?appraisalGoalSettingDetailCode={goalDetail}"))[0]["deparmentCode"]);
        // Department D1 was seeded with the name Sales, so the goal line's department list
        // resolves to that name.
        Assert.Equal("Sales", (string)(await _api.Get($"api/AppraisalGoalSetting/GetDepartmentsByGoalSettingDetailCode?appraisalGoalSettingDetailCode={goalDetail}"))[0]["name"]);
        await _api.Post($"api/AppraisalGoalSetting/SendGoalToDepartmentManagersAndSendMail?appraisalGoalSettingCode={goalSetting}", null);
        // After sending to the managers, the goal setting is expected in the sent-filtered search
        // with isSent true.
        Assert.True((bool)(await _api.Post("api/AppraisalGoalSetting/GetAppraisalGoalSettingSearch", Search(isSent: true))).Single(t => (int)t["appraisalGoalSettingCode"] == goalSetting)["isSent"]);

        // The department manager breaks the goal into objectives with KPIs, forwards it, takes it back and sends it to approve.
        Assert.Equal("Sales", (string)(await _api.Get($"api/AppraisalGoalObjective/GetDataForAdd?appraisalGoalDetailCode={goalDetail}&departmentCode=D1"))["departmentName"]);
        // The department row already exists once the goal is sent, and canEdit shows the manager
        // may still write objectives on it.
        var row = (await _api.Post("api/AppraisalGoalObjective/GetAppraisalGoalObjectiveSearch", Search())).Single(t => (int)t["appraisalGoalSettingDetailCode"] == goalDetail);
        Assert.True((bool)row["canEdit"]);
        await _api.Post("api/AppraisalGoalObjective", new { AppraisalGoalSettingDetailCode = goalDetail, DepartmentCode = "D1",
            AppraisalGoalObjectiveDetails = new[] { new { ObjectiveCode = objective, MeasureToolCode = tool, Weight = 100f, Target = 20f } } });
        var goalObjective = (int)(await _api.Post("api/AppraisalGoalObjective/GetAppraisalGoalObjectiveSearch", Search())).Single(t => (int)t["appraisalGoalSettingDetailCode"] == goalDetail)["appraisalGoalObjectiveCode"];
        var objectiveDetail = (int)(await _api.Get($"api/AppraisalGoalObjective/{goalObjective}"))["appraisalGoalObjectiveDetails"][0]["appraisalGoalObjectiveDetailCode"];
        // Sending the existing detail code updates that detail in place, raising its target from
        // 20 to 25, which the next read checks.
        await _api.Put("api/AppraisalGoalObjective", new { AppraisalGoalObjectiveCode = goalObjective, AppraisalGoalSettingDetailCode = goalDetail, DepartmentCode = "D1",
            AppraisalGoalObjectiveDetails = new[] { new { AppraisalGoalObjectiveDetailCode = objectiveDetail, ObjectiveCode = objective, MeasureToolCode = tool, Weight = 100f, Target = 25f } } });
        Assert.Equal(25f, (float)(await _api.Get($"api/AppraisalGoalObjective/GetDetails/{goalObjective}"))["appraisalGoalObjectiveDetails"][0]["target"]);
        // KPIs are saved per objective detail as a list; here one KPI takes weight 100 and target
        // 30.
        await _api.Post("api/AppraisalGoalObjective/SaveAppraisalGoalObjectiveKPI", new[] { new { AppraisalGoalObjectiveDetailCode = objectiveDetail, KPIElementCode = kpi, MeasureToolCode = tool, Weight = 100f, Target = 30f } });
        Assert.Equal(kpi, (int)(await _api.Get($"api/AppraisalGoalObjective/GetAppraisalGoalObjectiveKPI?appraisalGoalObjectiveDetailCode={objectiveDetail}"))[0]["kpiElementCode"]);

        await _api.Post("api/AppraisalGoalObjective/SaveForwardGoalObjective", new { AppraisalGoalSettingDetailCode = goalDetail, DepartmentCode = "D1", ForwardToUserId = 2 });
        // GetForwardUserId returns a bare number, so the whole response token is cast to int.
        Assert.Equal(2, (int)await _api.Get($"api/AppraisalGoalObjective/GetForwardUserId?appraisalGoalObjectiveCode={goalObjective}"));
        // Forwarding is moved from user 2 to user 3.
        await _api.Post($"api/AppraisalGoalObjective/UpdateForwardUser?appraisalGoalObjectiveCode={goalObjective}&forwardToUserId=3", null);
        // The search is sent as user 3; that user sees exactly one row, marked isDelegator,
        // showing the forward took effect.
        Assert.True((bool)(await _api.Send(HttpMethod.Post, "api/AppraisalGoalObjective/GetAppraisalGoalObjectiveSearch", Search(), userCode: 3)).Single()["isDelegator"]);
        await _api.Post($"api/AppraisalGoalObjective/SaveForwardStatus?appraisalGoalObjectiveCode={goalObjective}", null);
        await _api.Post($"api/AppraisalGoalObjective/SendGoalObjectiveMail?appraisalGoalObjectiveCode={goalObjective}", null);
        // After the mail is sent the objective appears in the sent-filtered search with isSent
        // true.
        Assert.True((bool)(await _api.Post("api/AppraisalGoalObjective/GetAppraisalGoalObjectiveSearch", Search(isSent: true))).Single(t => (int)t["appraisalGoalObjectiveCode"] == goalObjective)["isSent"]);

        // The KPI-responsible user weights and approves the department's objectives.
        Assert.True((bool)(await _api.Post("api/ApproveAppraisalObjective/GetApproveAppraisalObjectiveSearch", Search())).Single(t => (int)t["appraisalGoalObjectiveCode"] == goalObjective)["canApprove"]);
        // Approved value 2 with a comment returns the line to the department, which the next
        // search shows as haveAnyDetailApprovedBacked.
        await _api.Post("api/ApproveAppraisalObjective/ApproveAppraisalObjectiveDetailList", new[] { new { AppraisalGoalObjectiveDetailCode = objectiveDetail, Approved = 2, Comment = "Too low" } });
        Assert.True((bool)(await _api.Post("api/AppraisalGoalObjective/GetAppraisalGoalObjectiveSearch", Search())).Single(t => (int)t["appraisalGoalObjectiveCode"] == goalObjective)["haveAnyDetailApprovedBacked"]);
        // The department raises the returned line's target to 40; the read below expects the
        // line's approved value to be cleared to null by this edit.
        await _api.Put("api/AppraisalGoalObjective", new { AppraisalGoalObjectiveCode = goalObjective, AppraisalGoalSettingDetailCode = goalDetail, DepartmentCode = "D1",
            AppraisalGoalObjectiveDetails = new[] { new { AppraisalGoalObjectiveDetailCode = objectiveDetail, ObjectiveCode = objective, MeasureToolCode = tool, Weight = 100f, Target = 40f } } });
        Assert.Null((await _api.Get($"api/AppraisalGoalObjective/{goalObjective}"))["appraisalGoalObjectiveDetails"][0]["approved"].ToObject<int?>());
        // The edited objective is sent again before the responsible user weights and approves it.
        await _api.Post($"api/AppraisalGoalObjective/SendGoalObjectiveMail?appraisalGoalObjectiveCode={goalObjective}", null);
        // Weight for goal is saved before approval, and both values are read back together as the
        // pair (100, 1).
        await _api.Post("api/ApproveAppraisalObjective/SaveWeightForGoal", new[] { new { AppraisalGoalObjectiveDetailCode = objectiveDetail, WeightForGoal = 100f } });
        await _api.Post("api/ApproveAppraisalObjective/ApproveAppraisalObjectiveDetail", new { AppraisalGoalObjectiveDetailCode = objectiveDetail, Approved = 1 });
        var approved = (await _api.Get($"api/ApproveAppraisalObjective/GetByAppraisalGoalObjectiveCode?appraisalGoalObjectiveCode={goalObjective}")).Single();
        Assert.Equal((100f, 1), ((float)approved["weightForGoal"], (int)approved["approved"]));
        // Once the line is approved, canApprove turns false for this objective.
        Assert.False((bool)(await _api.Post("api/ApproveAppraisalObjective/GetApproveAppraisalObjectiveSearch", Search())).Single(t => (int)t["appraisalGoalObjectiveCode"] == goalObjective)["canApprove"]);

        // The manager shares each KPI's target among the department's employees by period, verifies their weights and submits them.
        Assert.Equal(goalObjective, (int)(await _api.Post("api/AppraisalEmployeeKPI/GetAppraisalEmployeeKPISearch", Search())).Single()["appraisalGoalObjectiveCode"]);
        Assert.Equal("Revenue", (string)(await _api.Post($"api/AppraisalEmployeeKPI/GetAppraisalEmployeeKPIViewData?appraisalGoalObjectiveCode={goalObjective}", null))["companyGoalName"]);
        // The objective KPI for D1 in this setting pairs objective "New clients" with KPI "Calls",
        // and its code is needed to save the employees' targets.
        var objectiveKpi = (await _api.Get($"api/AppraisalEmployeeKPI/GetAppraisalObjectiveKPI?departmentCode=D1&appraisalSettingCode={setting}")).Single();
        Assert.Equal(("New clients", "Calls"), ((string)objectiveKpi["objectiveName"], (string)objectiveKpi["name"]));
        Assert.Equal(sub, (int)(await _api.Get($"api/AppraisalEmployeeKPI/GetAllSubEvaluationKpiByAppSettingCode?appraisalSettingCode={setting}")).Single()["subEvaluationCode"]);
        var employeeKpi = (await _api.Get($"api/AppraisalEmployeeKPI/GetSubEvaluationEmployeeKpi?appraisalSettingCode={setting}&subEvaluationCode={sub}&kpiElementCode={kpi}&objectiveDetailCode={objectiveDetail}")).Single();
        // The employee's first KPI period slot is the setting's period created above.
        Assert.Equal(period, (int)employeeKpi["period1Code"]);
        // Employee 7 takes the KPI at weight 100, with period one target 30 between a minimum of
        // 10 and a maximum of 40.
        await _api.Post("api/AppraisalEmployeeKPI", new { AppraisalSettingCode = setting, DepartmentCode = "D1", KPIElementCode = kpi, AppraisalGoalObjectiveDetailCode = objectiveDetail,
            AppraisalGoalObjectiveKPICode = (int)objectiveKpi["appraisalGoalObjectiveKPICode"], AppraisalEmployeeKPIList = new[] { new { EmployeeCode = 7, SubEvaluationCode = sub, Weight = 100f, Period1Code = period, Period1Target = 30f, Period1Maximum = 40f, Period1Minimum = 10f } } });
        // The verify list gives the employee KPI code that the weight check must name.
        var verify = (await _api.Get($"api/AppraisalEmployeeKPI/GetEmployeeVerifyKPIWeight?appraisalSettingCode={setting}")).Single();
        await _api.Post("api/AppraisalEmployeeKPI/SaveVerifyKPIWeight", new { AppraisalSettingCode = setting, Status = 1, DepartmentCode = "D1",
            VerifyKPIWeight = new[] { new { AppraisalEmployeeKPICode = (int)verify["appraisalEmployeeKPICode"], EmployeeCode = 7, Weight = 100f } } });
        await _api.Post($"api/AppraisalEmployeeKPI/SubmitEmployeeKPI?departmentCode=D1&appraisalSettingCode={setting}", null);
        // The query reads a single Status value, and the test expects 2 after submission; the
        // expected value is a long because the database returns integers as 64-bit values.
        Assert.Equal(2L, Seed("SELECT Status FROM AppraisalEmployeeSubEvaluations"));

        // The goals are monitored down to each employee's KPI, the KPIs are sent to the employees and a reference user checks a result.
        var monitored = (await _api.Get($"api/MonitorObjectiveKPI/GetAllAppraisalSettingGoals?appraisalSettingCode={setting}")).Single();
        // The monitored goal is this test's goal line, and approveStatus is true since its only
        // objective line was approved.
        Assert.Equal((goalDetail, true), ((int)monitored["appraisalGoalSettingDetailCode"], (bool)monitored["approveStatus"]));
        // The single department reports 100 under approved once its only line, weighted 100 for
        // the goal, has been approved.
        Assert.Equal(100f, (float)(await _api.Get($"api/MonitorObjectiveKPI/GetGoalDepartments?appraisalGoalSettingDetailCode={goalDetail}")).Single()["approved"]);
        Assert.Equal(objectiveDetail, (int)(await _api.Get($"api/MonitorObjectiveKPI/GetDepartmentObjectives?appraisalGoalSettingDetailCode={goalDetail}&departmentCode=D1&appraisalSettingCode={setting}")).Single()["appraisalGoalObjectiveDetailCode"]);
        Assert.Equal(kpi, (int)(await _api.Get($"api/MonitorObjectiveKPI/GetObjectiveKPIs?appraisalGoalObjectiveDetailCode={objectiveDetail}")).Single()["kpiElementCode"]);
        // The employee target the monitor shows is the period one target of 30 saved for employee
        // 7.
        Assert.Equal(30f, (float)(await _api.Get($"api/MonitorObjectiveKPI/GetKPIEmployees?appraisalGoalObjectiveDetailCode={objectiveDetail}&kPIElementCode={kpi}")).Single()["target"]);
        await _api.Post($"api/MonitorObjectiveKPI/SendEmployeesMail?appraisalSettingCode={setting}", null);
        // Sending mail to employees marks the setting isSentToEmployee in the monitor list.
        Assert.True((bool)(await _api.Get("api/MonitorObjectiveKPI/GetMonitorAppraisalSettingList")).Single(t => (int)t["appraisalSettingCode"] == setting)["isSentToEmployee"]);

        var reference = (await _api.Get($"api/CheckReferenceKPI/GetAllSearch?appraisalSettingCode={setting}")).Single();
        // Result 35 is recorded for the only employee KPI awaiting a reference check, and the next
        // read returns it.
        await _api.Post("api/CheckReferenceKPI", new[] { new { AppraisalEmployeeKPICode = (int)reference["appraisalEmployeeKPICode"], Result = 35f } });
        Assert.Equal(35f, (float)(await _api.Get($"api/CheckReferenceKPI/GetAllSearch?appraisalSettingCode={setting}")).Single()["result"]);
    }

    [Fact]
    public async Task AnAppraisalSettingIsEditedWithItsViewEmployeeFilterQuestionsAndPeriodsThenDeleted()
    {
        // Each call to AppraisalSetting creates a new evaluation, sub-evaluation and setting, so
        // this test works on its own setting.
        var (setting, sub, detail) = await AppraisalSetting();
        SeedErpRows();
        // The question type is seeded with INSERT OR IGNORE, while each run adds one more question
        // template for the template lookup below.
        Seed("INSERT OR IGNORE INTO Rec_QuestionType (QuestionTypeCode, Name, Arabic_Name) VALUES (1, 'Text', 'نص')",
            "INSERT INTO Rec_QuestionTemplate (QuestionDescription, QuestionDescription_Arabic, QuestionKind, QuestionTypeCode, IsDefaultForNewJob, IsDefaultForPMS, SystemMenuCode, Audit_CreationDate) VALUES ('Why?', 'لماذا؟', 1, 1, 0, 0, 1094, '2026-01-01')");
        var track = await Create("EvaluationTrack", "GetEvaluationTrackList", "evaluationTrackCode", new { IndicatorTypeCode = 1, Name = "Managers", Arabic_Name = "مدراء", MaximumDays = 3, EvaluationTrackDetail = new[] { new { UserTypeCode = 1, StepNumber = 1 } } }, "Managers");
        // The evaluation code is read back first because the PUT sends the whole setting; it moves
        // the year to 2027 and gives the detail a competency share and track.
        await _api.Put("api/AppraisalSetting", new { AppraisalSettingCode = setting, EvaluationCode = (int)(await _api.Get($"api/AppraisalSetting/{setting}"))["evaluationCode"], PYear = 2027,
            AppraisalSettingDetails = new[] { new { AppraisalSettingDetailCode = detail, AppraisalSettingCode = setting, SubEvaluationCode = sub, KPIPercentage = 50f, CompetencyPercentage = 50f, CompetencyTrackCode = track, ReportCode = 1 } } });
        Assert.Equal(2027, (int)(await _api.Get($"api/AppraisalSetting/GetDetails/{setting}"))["pYear"]);
        // This view update changes only the detail's split, from 50/50 to 80/20, which the KPI
        // percentage read confirms.
        await _api.Post("api/AppraisalSetting/UpdateSettingDetailView", new { AppraisalSettingCode = setting,
            AppraisalSettingDetails = new[] { new { AppraisalSettingDetailCode = detail, SubEvaluationCode = sub, KPIPercentage = 80f, CompetencyPercentage = 20f, CompetencyTrackCode = track, ReportCode = 1 } } });
        Assert.Equal(80f, (float)(await _api.Get($"api/AppraisalSetting/GetDetails/{setting}"))["appraisalSettingDetails"][0]["kpiPercentage"]);
        Assert.Equal(sub, (int)(await _api.Get($"api/AppraisalSetting/GetAppraisalSettingSubEvaluationList?appraisalSettingCode={setting}")).Single()["subEvaluationCode"]);

        // The filter is a SQL fragment passed as a query value; Uri.EscapeDataString encodes its
        // spaces, quotes and equals sign so it arrives as one parameter.
        await _api.Post($"api/AppraisalSetting/UpdateSettingDetailEmployeeFilter?appraisalSettingDetailCode={detail}&employeeFilter={Uri.EscapeDataString("and DepartmentCode = 'D1'")}", null);
        // Employee 7 belongs to D1 and is inside the filter, while employee 8, seeded without a
        // department, is the one reported outside it.
        Assert.Equal(7, (int)(await _api.Get($"api/AppraisalSetting/GetAppraisalSettingEmployeeFilter?appraisalSettingCode={setting}")).Single()["employeeCode"]);
        Assert.Equal(8, (int)(await _api.Get($"api/AppraisalSetting/GetAppSettingEmployeeOutFilter?appraisalSettingCode={setting}")).Single()["employeeCode"]);

        // Exactly one question template is offered for the detail; its code is used to attach a
        // mandatory question.
        var template = (await _api.Get($"api/AppraisalSetting/GetQuestionTemplateForAppraisalSettingDetail?appraisalSettingDetailCode={detail}")).Single();
        await _api.Post("api/AppraisalSetting/SaveAppraisalSettingQuestions", new[] { new { AppraisalSettingDetailCode = detail, QuestionTemplateCode = (int)template["questionTemplateCode"], QuestionKind = 1, IsMandatoryQuestion = true } });
        // The detail's questions are searched by detail code, and the single result gives the code
        // needed to remove it.
        var question = (await _api.Post("api/AppraisalSetting/GetAllAppraisalSettingDetailQuestionsSearch", new { AppraisalSettingDetailCode = detail, PagingRequest = new { PageNumber = 1, PageSize = 50 } }))["items"].Single();
        await _api.Delete($"api/AppraisalSetting/RemoveAppraisalSettingQuestion?appraisalSettingDetailQuestionCode={(int)question["appraisalSettingDetailQuestionCode"]}");

        // The setting's only detail is the one offered for period assignment.
        Assert.Equal(detail, (int)(await _api.Get($"api/AppraisalSettingPeriod/GetAppraisalSettingDetailsForSavePeriod?appraisalSettingCode={setting}")).Single()["appraisalSettingDetailCode"]);
        await _api.Post("api/AppraisalSettingPeriod", new { AppraisalSettingCode = setting, Name = "Q1", Arabic_Name = "ر1", Priority = 1,
            AppraisalSettingPeriodDetails = new[] { new { AppraisalSettingDetailCode = detail, KPIFromDate = "2027-01-01", KPIToDate = "2027-03-31" } } });
        var period = (int)(await _api.Get($"api/AppraisalSettingPeriod/GetAppraisalSettingPeriodGrid?appraisalSettingCode={setting}")).Single()["appraisalSettingPeriodCode"];
        // The PUT renames the period to Q2, moves it to priority 2 and gives its detail the second
        // quarter's dates.
        await _api.Put("api/AppraisalSettingPeriod", new { AppraisalSettingPeriodCode = period, AppraisalSettingCode = setting, Name = "Q2", Arabic_Name = "ر2", Priority = 2,
            AppraisalSettingPeriodDetails = new[] { new { AppraisalSettingPeriodCode = period, AppraisalSettingDetailCode = detail, KPIFromDate = "2027-04-01", KPIToDate = "2027-06-30" } } });
        Assert.Equal("Q2", (string)(await _api.Get($"api/AppraisalSettingPeriod/GetDetails/{period}"))["name"]);
        await _api.Delete($"api/AppraisalSettingPeriod/{period}");
        await _api.Get($"api/AppraisalSettingPeriod/{period}", HttpStatusCode.InternalServerError);

        // Deleting the setting succeeds here because no goal setting was made for it, unlike in
        // the rule test that follows.
        await _api.Delete($"api/AppraisalSetting/{setting}");
        await _api.Get($"api/AppraisalSetting/GetDetails/{setting}", HttpStatusCode.InternalServerError);
    }

    [Fact]
    public async Task AGoalSettingIsEditedAndDeletedAndTheGoalRulesRefuseWhatTheyCheck()
    {
        SeedErpRows();
        // A goal type with an empty name is refused as BadRequest, before anything reaches the
        // database.
        await _api.Post("api/GoalType", new { Name = "", Arabic_Name = "فارغ" }, HttpStatusCode.BadRequest);
        var (setting, sub, _) = await AppraisalSetting();
        // A setting listing the same sub-evaluation twice is expected to fail with
        // InternalServerError.
        await _api.Post("api/AppraisalSetting", new { EvaluationCode = 1, PYear = 2026, AppraisalSettingDetails = new[] { new { SubEvaluationCode = sub, KPIPercentage = 100f, ReportCode = 1 }, new { SubEvaluationCode = sub, KPIPercentage = 100f, ReportCode = 1 } } }, HttpStatusCode.InternalServerError);
        // Saving responsible users fails while the setting has no employee; after employee 8 is
        // saved the same call succeeds.
        await _api.Post("api/AppraisalSetting/SaveAppraisalSettingUserResponsible", new { AppraisalSettingCode = setting, ResponsibleKPIUserId = 1, ResponsibleCompetencyUserId = 1 }, HttpStatusCode.InternalServerError);
        await _api.Post("api/AppraisalSetting/SaveAppraisalSettingEmployee", new[] { new { AppraisalSettingCode = setting, SubEvaluationCode = sub, EmployeeCode = 8, SubjectToEvaluate = 1, Reason = "" } });
        await _api.Post("api/AppraisalSetting/SaveAppraisalSettingUserResponsible", new { AppraisalSettingCode = setting, ResponsibleKPIUserId = 1, ResponsibleCompetencyUserId = 1 });

        var tool = await MeasureTool("Rate");
        var goalType = await Create("GoalType", "GetGoalTypeList", "goalTypeCode", new { Name = "Customer", Arabic_Name = "عملاء" }, "Customer");
        var companyGoal = await Create("CompanyGoal", "GetCompanyGoalList", "companyGoalCode", new { MeasureToolCode = tool, Name = "Loyalty", Arabic_Name = "ولاء" }, "Loyalty");
        await _api.Post("api/AppraisalGoalSetting", new { AppraisalSettingCode = setting, AppraisalGoalSettingDetails = new[] { new { CompanyGoalCode = companyGoal, GoalTypeCode = goalType, MeasureToolCode = tool, Weight = 100f, Target = 10f } } });
        var goalSetting = (int)(await _api.Post("api/AppraisalGoalSetting/GetAppraisalGoalSettingSearch", Search())).Single(t => (int)t["appraisalSettingCode"] == setting)["appraisalGoalSettingCode"];
        var goalDetail = (int)(await _api.Get($"api/AppraisalGoalSetting/{goalSetting}"))["appraisalGoalSettingDetails"][0]["appraisalGoalSettingDetailCode"];
        // The PUT keeps the existing goal setting and detail codes and changes only the target
        // from 10 to 12.
        await _api.Put("api/AppraisalGoalSetting", new { AppraisalGoalSettingCode = goalSetting, AppraisalSettingCode = setting,
            AppraisalGoalSettingDetails = new[] { new { AppraisalGoalSettingDetailCode = goalDetail, AppraisalGoalSettingCode = goalSetting, CompanyGoalCode = companyGoal, GoalTypeCode = goalType, MeasureToolCode = tool, Weight = 100f, Target = 12f } } });
        Assert.Equal(12f, (float)(await _api.Get($"api/AppraisalGoalSetting/GetDetails/{goalSetting}"))["appraisalGoalSettingDetails"][0]["target"]);
        // Once goals are set for it, a setting's responsible users and evaluation stay.
        await _api.Post("api/AppraisalSetting/SaveAppraisalSettingUserResponsible", new { AppraisalSettingCode = setting, ResponsibleKPIUserId = 1, ResponsibleCompetencyUserId = 1 }, HttpStatusCode.InternalServerError);
        // Deleting the setting is refused now that a goal setting depends on it.
        await _api.Delete($"api/AppraisalSetting/{setting}", HttpStatusCode.InternalServerError);

        await _api.Post("api/AppraisalGoalSetting/SaveAppraisalGoalSettingDetailResponsible", new { AppraisalGoalSettingDetailCode = goalDetail, DeparmentCode = "D1", MangerUserCode = 1 });
        // A second responsible manager for the same goal line and department D1 is expected to
        // fail.
        await _api.Post("api/AppraisalGoalSetting/SaveAppraisalGoalSettingDetailResponsible", new { AppraisalGoalSettingDetailCode = goalDetail, DeparmentCode = "D1", MangerUserCode = 2 }, HttpStatusCode.InternalServerError);
        var responsible = (int)(await _api.Get($"api/AppraisalGoalSetting/GetAppraisalGoalSettingDetailResponsible?appraisalGoalSettingDetailCode={goalDetail}")).Single()["appraisalGoalSettingResponsibleCode"];
        await _api.Post($"api/AppraisalGoalSetting/SendGoalToDepartmentManagersAndSendMail?appraisalGoalSettingCode={goalSetting}", null);
        var objective = await Create("Objective", "GetObjectiveList", "objectiveCode", new { MeasureToolCode = tool, Name = "Repeat sales", Arabic_Name = "تكرار", ListDepartments = new[] { "D1" } }, "Repeat sales");
        // Forwarded before any objective is written, the department's row is made and the delegate fills it.
        await _api.Post("api/AppraisalGoalObjective/SaveForwardGoalObjective", new { AppraisalGoalSettingDetailCode = goalDetail, DepartmentCode = "D1", ForwardToUserId = 4 });
        // Searching as user 4 shows only the row forwarded to that user, which gives the objective
        // code.
        var goalObjective = (int)(await _api.Send(HttpMethod.Post, "api/AppraisalGoalObjective/GetAppraisalGoalObjectiveSearch", Search(), userCode: 4)).Single()["appraisalGoalObjectiveCode"];
        // The POST is sent as user 4, and the read below shows its detail landing on the forwarded
        // row with target 5.
        await _api.Send(HttpMethod.Post, "api/AppraisalGoalObjective", new { AppraisalGoalSettingDetailCode = goalDetail, DepartmentCode = "D1", AppraisalGoalObjectiveDetails = new[] { new { ObjectiveCode = objective, MeasureToolCode = tool, Weight = 100f, Target = 5f } } }, userCode: 4);
        Assert.Equal(5f, (float)(await _api.Get($"api/AppraisalGoalObjective/{goalObjective}"))["appraisalGoalObjectiveDetails"].Single()["target"]);
        // The goal objective is deleted before its responsible row and the goal setting, which are
        // removed after it.
        await _api.Delete($"api/AppraisalGoalObjective/{goalObjective}");
        await _api.Get($"api/AppraisalGoalObjective/{goalObjective}", HttpStatusCode.InternalServerError);
        await _api.Delete($"api/AppraisalGoalSetting/DeleteAppraisalGoalSettingDetailResponsible?responsibleCode={responsible}");
        Assert.Empty(await _api.Get($"api/AppraisalGoalSetting/GetAppraisalGoalSettingDetailResponsible?appraisalGoalSettingDetailCode={goalDetail}"));
        // Sending goal mail as user 2 is expected to fail, while the same call as the default user
        // succeeds.
        await _api.Send(HttpMethod.Post, $"api/AppraisalGoalSetting/SendGoalMail?appraisalGoalSettingCode={goalSetting}", null, HttpStatusCode.InternalServerError, userCode: 2);
        await _api.Post($"api/AppraisalGoalSetting/SendGoalMail?appraisalGoalSettingCode={goalSetting}", null);
        await _api.Delete($"api/AppraisalGoalSetting/{goalSetting}");
        await _api.Get($"api/AppraisalGoalSetting/{goalSetting}", HttpStatusCode.InternalServerError);

        // Unknown lines, targets and weights that do not add up, and nothing verified to submit.
        await _api.Get("api/AppraisalGoalObjective/999", HttpStatusCode.InternalServerError);
        await _api.Delete("api/AppraisalGoalObjective/999", HttpStatusCode.InternalServerError);
        await _api.Post("api/ApproveAppraisalObjective/ApproveAppraisalObjectiveDetail", new { AppraisalGoalObjectiveDetailCode = 999, Approved = 1 }, HttpStatusCode.InternalServerError);
        await _api.Post("api/CheckReferenceKPI", new[] { new { AppraisalEmployeeKPICode = 999, Result = 1f } }, HttpStatusCode.InternalServerError);
        // The weight check names an unknown employee KPI and a weight of 90 rather than 100, and
        // is expected to fail.
        await _api.Post("api/AppraisalEmployeeKPI/SaveVerifyKPIWeight", new { AppraisalSettingCode = setting, Status = 1, DepartmentCode = "D1",
            VerifyKPIWeight = new[] { new { AppraisalEmployeeKPICode = 999, EmployeeCode = 8, Weight = 90f } } }, HttpStatusCode.InternalServerError);
        // Submitting is expected to fail because no KPI weight was verified for D1 in this
        // setting.
        await _api.Post($"api/AppraisalEmployeeKPI/SubmitEmployeeKPI?departmentCode=D1&appraisalSettingCode={setting}", null, HttpStatusCode.InternalServerError);
    }

    /// <summary>
    /// Builds a fresh evaluation, sub-evaluation and appraisal setting with one detail that puts
    /// 100 percent on KPIs, taking each new code as the last row of its list. The returned tuple
    /// lets callers refer to the setting, its sub-evaluation and its only detail.
    /// </summary>
    private async Task<(int Setting, int SubEvaluation, int Detail)> AppraisalSetting()
    {
        await _api.Post("api/Evaluation", new { Name = "Yearly", Arabic_Name = "سنوي" });
        var evaluation = (int)(await _api.Get("api/Evaluation/GetEvaluationList")).Last()["evaluationCode"];
        await _api.Post("api/SubEvaluation", new { Name = "Staff", Arabic_Name = "موظفون", ReportCode = 1 });
        var sub = (int)(await _api.Get("api/SubEvaluation/GetSubEvaluationList")).Last()["subEvaluationCode"];
        await _api.Post("api/AppraisalSetting", new { EvaluationCode = evaluation, PYear = 2026, AppraisalSettingDetails = new[] { new { SubEvaluationCode = sub, KPIPercentage = 100f, ReportCode = 1 } } });
        var setting = (int)(await _api.Get("api/AppraisalSetting/GetAppraisalSettingList")).Last()["appraisalSettingCode"];
        // The detail code exists only once the setting is saved, so it is read from the setting's
        // details, taking the first and only one.
        return (setting, sub, (int)(await _api.Get($"api/AppraisalSetting/GetDetails/{setting}"))["appraisalSettingDetails"][0]["appraisalSettingDetailCode"]);
    }

    /// <summary>
    /// Every search asks for page 1 of 50 rows, so the lookups that use Single or Contains on it
    /// assume the rows they need fall within those 50; isSent filters the goal and objective
    /// searches by their sent state.
    /// </summary>
    private static object Search(bool isSent = false) => new { IsSent = isSent, PagingRequest = new { PageNumber = 1, PageSize = 50 } };

    private async Task<int> MeasureTool(string name)
    {
        // A request is made first and its response is ignored; only its side effect on the running
        // API matters before rows are written directly.
        await _api.CreateClient().GetAsync("api/GoalType/GetGoalTypeList");
        Seed("INSERT OR IGNORE INTO MeasureToolTypes (MeasureTypeCode, Name, Arabic_Name) VALUES (1, 'Quantitative', 'كمي')");
        // Measure type 1 is seeded before the tool is posted because the tool names it by code.
        return await Create("MeasureTool", "GetMeasureToolList", "measureToolCode", new { Name = name, Arabic_Name = "أداة", MeasureTypeCode = 1 }, name);
    }

    // The ERP's department, employees, mail templates and user.
    private void SeedErpRows()
    {
        // Each statement is written to repeat safely: INSERT OR IGNORE skips rows whose keys
        // exist, and mail templates are inserted only while the EmailTemplate table is still
        // empty. json_each expands the JSON array into one row per listed type code.
        Seed("INSERT OR IGNORE INTO Departments (DepartmentCode, Name, Arabic_Name) VALUES ('D1', 'Sales', 'مبيعات')",
            "INSERT OR IGNORE INTO Employees (EmployeeCode, Name, Arabic_Name, DepartmentCode, LocationCode) VALUES (7, 'Sam', 'سام', 'D1', NULL)",
            "INSERT OR IGNORE INTO Employees (EmployeeCode, Name, Arabic_Name, LocationCode) VALUES (8, 'Ann', 'آن', NULL)",
            "INSERT OR IGNORE INTO EmailTemplateType (EmailTemplateTypeCode, AppModuleCode, Name, Arabic_Name, HaveUserAccount, IsEditable) SELECT value, 1, 'T', 'T', 1, 1 FROM json_each('[484,485,486,487,488,489,491]')",
            "INSERT INTO EmailTemplate (EmailTemplateTypeCode, Name, Arabic_Name, Subject, Body, MessageTemplate, IsDefault) SELECT value, 'T', 'T', 'Goals', 'Goal @Model.Name', '', 1 FROM json_each('[484,485,486,487,488,489,491]') WHERE NOT EXISTS (SELECT 1 FROM EmailTemplate)",
            "INSERT OR IGNORE INTO SecurityUser (SecurityUserCode, Name, Arabic_Name, Email, EmployeeCode, IsActive, IsAdmin, IsEditable, RecieveEmailNotifications, RecruitResponsibleInterview, SecurityGroupCode, SecurityLevel, UserTypeCode) VALUES (1, 'Admin', 'مدير', 'admin@example.com', 7, 1, 1, 1, 1, 0, 1, 1, 1)");
    }

    /// <summary>
    /// Runs the statements against the AdditionalHR database through the fixture and returns
    /// whatever the fixture yields; the status check compares that value with a number.
    /// </summary>
    private object Seed(params string[] sql) => _api.Sql("AdditionalHR", sql);
}
