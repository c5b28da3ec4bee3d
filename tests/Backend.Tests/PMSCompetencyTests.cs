/*
 * Drives the PMS competency workflow end to end through the HTTP API. Each test seeds rows
 * straight into the program's database with SQLite statements, calls controller routes through the
 * fixture's Api helpers, and asserts on the JSON that comes back or on rows read back by SQL. The
 * first class runs against the AdditionalHR host. The second class reuses the first class's static
 * Seed and SeedAppraisal helpers on the PMS host's own database. Refusals are checked by passing
 * the expected status code: a broken business rule comes back as status 500 whose title is the
 * resource message. The long test must run its steps in order, because each call builds on the
 * settings, evaluations and signatures stored before it.
 */
using System.Net;
using Models.PMS.Resource;
using Xunit;

namespace Backend.Tests;

/// <summary>
/// The tests share one AdditionalHR host and database through the class fixture, so rows one test
/// seeds stay visible to the others. That is why shared lookups such as competency rule 1 are
/// inserted with INSERT OR IGNORE.
/// </summary>
public class PMSCompetencyTests : IClassFixture<AdditionalHRApi>
{
    /// <summary>
    /// Holds the fixture that creates clients and runs raw SQL on the host's databases.
    /// </summary>
    private readonly AdditionalHRApi _api;

    public PMSCompetencyTests(AdditionalHRApi api) => _api = api;

    /// <summary>
    /// A shortcut that always targets the AdditionalHR database, which is the one this class's host
    /// uses.
    /// </summary>
    private Task<object> Seed(params string[] sql) => Seed(_api, "AdditionalHR", sql);

    // Runs the statements on the program's database file and gives back the last one's first value.
    internal static async Task<object> Seed<T>(Api<T> api, string database, params string[] sql) where T : class
    {
        // The response of this call is not looked at. The call runs before every batch of
        // statements, so the host has already handled a request by the time the SQL reaches the
        // database.
        await api.CreateClient().GetAsync("api/CompetencySetting/GetCompetencySettingUserType");
        // The helper returns Sql's result. Callers cast it to long for SQLite integers and to
        // string for text, as the later asserts do.
        return api.Sql(database, sql);
    }

    /// <summary>
    /// A competency type is created, found by quick search, renamed, listed through each list route
    /// and then deleted. After the delete, reading its id must answer 500.
    /// </summary>
    [Fact]
    public async Task ACompetencyTypeIsCreatedReadUpdatedAndDeleted()
    {
        // Rule 1 is inserted with OR IGNORE because other tests in this class seed the same rule
        // into the shared database.
        await Seed("INSERT OR IGNORE INTO CompetencyRules (CompetencyRuleCode, Name, Arabic_Name) VALUES (1, 'Indicators', 'مؤشرات')");
        await _api.Post("api/CompetencyType", new { Name = "Behavioral", Arabic_Name = "سلوكية", CompetencyRuleCode = 1 });
        // The code is not known after the Post, so the new row is located by a quick search on its
        // name, and the first item on a ten-row page is taken.
        var found = (await _api.Post("api/CompetencyType/GetCompetencyTypeSearch", new { IsQuickSearch = true, SrchQuickSearch = "Behavioral", PagingRequest = new { PageNumber = 1, PageSize = 10 } }))["items"][0];
        var id = (int)found["competencyTypeCode"];
        // The search row carries the rule's name as well as its code. This shows the rule is
        // joined in, and not only the code copied.
        Assert.Equal("Indicators", (string)found["competencyRuleName"]);
        await _api.Put("api/CompetencyType", new { CompetencyTypeCode = id, Name = "Leading", Arabic_Name = "قيادية", CompetencyRuleCode = 1 });
        Assert.Equal("Leading", (string)(await _api.Get($"api/CompetencyType/{id}"))["name"]);
        Assert.Contains(await _api.Get("api/CompetencyType/GetCompetencyTypeWithRuleList"), t => (string)t["competencyRuleName"] == "Indicators");
        Assert.Contains(await _api.Get("api/CompetencyType/GetCompetencyTypeList"), t => (string)t["name"] == "Leading");
        Assert.Contains(await _api.Get("api/CompetencyType/GetCompetencyTypeWithRuleIndicatorsList"), t => (int)t["competencyTypeCode"] == id);
        Assert.Contains(await _api.Get("api/CompetencyType/GetCompetencyRuleList"), r => (string)r["name"] == "Indicators");
        await _api.Delete($"api/CompetencyType/{id}");
        // A read of the deleted id is expected to fail with status 500 rather than to return an
        // empty body.
        await _api.Get($"api/CompetencyType/{id}", HttpStatusCode.InternalServerError);
    }

    /// <summary>
    /// A competency is saved with one type, updated to two types, and then read back with the full
    /// type list.
    /// </summary>
    [Fact]
    public async Task ACompetencyWithItsTypesIsCreatedReadUpdatedAndDeleted()
    {
        // Types 101 and 102 are seeded directly, so the competency can point at known type codes.
        await Seed("INSERT OR IGNORE INTO CompetencyRules (CompetencyRuleCode, Name, Arabic_Name) VALUES (1, 'Indicators', 'مؤشرات')",
            "INSERT INTO CompetencyTypes (CompetencyTypeCode, Name, Arabic_Name, CompetencyRuleCode, CreatedBy, CreationDate) VALUES (101, 'Core', 'أساسية', 1, 1, '2026-01-01'), (102, 'Lead', 'قيادية', 1, 1, '2026-01-01')");
        await _api.Post("api/Competency", new { Name = "Teamwork", Arabic_Name = "العمل الجماعي", CompetencyTypes = new[] { 101 } });
        var page = await _api.Post("api/Competency/GetCompetencySearch", new { IsQuickSearch = true, SrchQuickSearch = "Teamwork", PagingRequest = new { PageNumber = 1, PageSize = 10 } });
        var id = (int)page["items"][0]["competencyCode"];
        // The update sends both codes. The read below shows the type list is replaced by what was
        // sent, not merged with it.
        await _api.Put("api/Competency", new { CompetencyCode = id, Name = "Cooperation", Arabic_Name = "التعاون", CompetencyTypes = new[] { 101, 102 } });
        var read = await _api.Get($"api/Competency/GetDetails/{id}");
        Assert.Equal("Cooperation", (string)read["name"]);
        // Sorting first makes the comparison independent of the order in which the service returns
        // the type codes.
        Assert.Equal(new[] { 101, 102 }, read["competencyTypes"].Select(t => (int)t).OrderBy(t => t));
        Assert.Contains(await _api.Get("api/Competency/GetCompetencyList"), c => (string)c["name"] == "Cooperation");
        await _api.Delete($"api/Competency/{id}");
        await _api.Get($"api/Competency/{id}", HttpStatusCode.InternalServerError);
    }

    /// <summary>
    /// A competency element is tied to a section, a level and a position. The test then checks the
    /// names, the selection flags of each picker route, and an update that switches to
    /// ForAllCompany.
    /// </summary>
    [Fact]
    public async Task ACompetencyElementIsCreatedForSectionsAndLevelsReadUpdatedAndDeleted()
    {
        // Employee 1 is seeded in section S1 with position P1, so the section, level and position
        // lookups have rows to name.
        await Seed("INSERT OR IGNORE INTO Competencies (CompetencyCode, Name, Arabic_Name, CreatedBy, CreationDate) VALUES (201, 'Focus', 'تركيز', 1, '2026-01-01')",
            "INSERT OR IGNORE INTO Sections (SectionCode, Name, Arabic_Name) VALUES ('S1', 'Sales', 'مبيعات')",
            "INSERT OR IGNORE INTO Levels (LevelCode, Name, Arabic_Name) VALUES (1, 'Staff', 'موظف'), (2, 'Head', 'رئيس')",
            "INSERT OR IGNORE INTO Positions (PositionCode, Name, Arabic_Name) VALUES ('P1', 'Clerk', 'كاتب')",
            "INSERT OR IGNORE INTO Employees (EmployeeCode, Name, Arabic_Name, SectionCode, PositionCode, LocationCode, BirthDate, ResignationDate) VALUES (1, 'Ali', 'علي', 'S1', 'P1', NULL, NULL, NULL)");
        var element = new { Name = "Listens", Arabic_Name = "يستمع", ListCompetencies = new[] { 201 },
            CompetencyElementSections = new[] { new { SectionCode = "S1" } }, CompetencyElementLevels = new[] { new { LevelCode = 2 } },
            CompetencyElementPositions = new[] { new { PositionCode = "P1" } } };
        await _api.Post("api/CompetencyElement", element);
        // No quick search is used here. A page of 50 rows is searched, and the new element is
        // picked out by name.
        var id = (int)(await _api.Post("api/CompetencyElement/GetCompetencyElementSearch", new { PagingRequest = new { PageNumber = 1, PageSize = 50 } }))
            .SelectToken("items").First(e => (string)e["name"] == "Listens")["competencyElementCode"];
        var details = await _api.Get($"api/CompetencyElement/GetDetails/{id}");
        // The three names come from the seeded lookup rows S1, level 2 and P1, so the details
        // route joins each link to its lookup.
        Assert.Equal(("Sales", "Head", "Clerk"), ((string)details["competencyElementSections"][0]["sectionName"], (string)details["competencyElementLevels"][0]["levelName"], (string)details["competencyElementPositions"][0]["positionName"]));
        Assert.Equal("Sales", (string)(await _api.Get($"api/CompetencyElement/GetLstCompetencyElementSections?competencyElementCode={id}"))[0]["sectionName"]);
        // Both seeded levels are listed, and only level 2 is marked as selected. So the route
        // returns every level with a flag, not only the chosen ones.
        Assert.Equal(new[] { false, true }, (await _api.Get($"api/CompetencyElement/GetLstCompetencyElementLevels?competencyElementCode={id}")).Select(l => (bool)l["isSelected"]).ToArray());
        // When positions are asked for by section S1, position P1 comes back marked as selected.
        Assert.True((bool)(await _api.Get($"api/CompetencyElement/CompetencyElementPositionsBySections?competencyElementCode={id}&lstSections=S1"))[0]["isSelected"]);
        await _api.Put("api/CompetencyElement", new { CompetencyElementCode = id, Name = "Hears", Arabic_Name = "يسمع", ForAllCompany = true, ListCompetencies = new[] { 201 } });
        Assert.Contains(await _api.Get("api/CompetencyElement/GetCompetencyElementList"), e => (string)e["name"] == "Hears");
        await _api.Delete($"api/CompetencyElement/{id}");
        await _api.Get($"api/CompetencyElement/{id}", HttpStatusCode.InternalServerError);
    }

    /// <summary>
    /// An evaluation and then a sub-evaluation each go through create, search, update, list and
    /// delete. Each delete is followed by a read that must answer 500.
    /// </summary>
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

        // The sub-evaluation is created with ReportCode 3 and updated to 4. The assert at 671
        // confirms the new report code was stored.
        await _api.Post("api/SubEvaluation", new { Name = "Half", Arabic_Name = "نصف", ReportCode = 3 });
        var sub = (int)(await _api.Post("api/SubEvaluation/GetSubEvaluationSearch", new { IsQuickSearch = true, SrchQuickSearch = "Half", PagingRequest = new { PageNumber = 1, PageSize = 10 } }))["items"][0]["subEvaluationCode"];
        await _api.Put("api/SubEvaluation", new { SubEvaluationCode = sub, Name = "Midyear", Arabic_Name = "نصف", ReportCode = 4 });
        Assert.Equal(4, (int)(await _api.Get($"api/SubEvaluation/{sub}"))["reportCode"]);
        Assert.Contains(await _api.Get("api/SubEvaluation/GetSubEvaluationList"), e => (string)e["name"] == "Midyear");
        await _api.Delete($"api/SubEvaluation/{sub}");
        await _api.Get($"api/SubEvaluation/{sub}", HttpStatusCode.InternalServerError);
    }

    /// <summary>
    /// One input per rule is sent, and the expected refusal is checked. Model validation answers
    /// 400, and business rules answer 500 with the resource message as the title.
    /// </summary>
    [Fact]
    public async Task TheCompetencyRulesRefuseWhatTheyCheck()
    {
        // An empty Name fails the validator, which gives 400, and the body carries the
        // NameRequired message.
        var nameRequired = await _api.Post("api/Competency", new { Name = "", Arabic_Name = "فارغ" }, HttpStatusCode.BadRequest);
        Assert.Contains(PerformanceSystemCommonRes.NameRequired, nameRequired.ToString());
        // CompetencyRuleCode 0 is refused by validation with 400.
        await _api.Post("api/CompetencyType", new { Name = "Empty rule", Arabic_Name = "بلا قاعدة", CompetencyRuleCode = 0 }, HttpStatusCode.BadRequest);
        // An element with competencies but no sections, levels, positions or ForAllCompany is
        // refused with MsgMustEnterData.
        var noPlace = await _api.Post("api/CompetencyElement", new { Name = "Nowhere", Arabic_Name = "لا مكان", ListCompetencies = new[] { 1 } }, HttpStatusCode.InternalServerError);
        Assert.Equal(PerformanceSystemCommonRes.MsgMustEnterData, (string)noPlace["title"]);
        // Updating evaluation 9999, which was never seeded, is refused with NotExistdata.
        Assert.Equal(PMSCommonRes.NotExistdata, (string)(await _api.Put("api/Evaluation", new { EvaluationCode = 9999, Name = "Gone", Arabic_Name = "غائب" }, HttpStatusCode.InternalServerError))["title"]);
        await _api.Delete("api/SubEvaluation/9999", HttpStatusCode.InternalServerError);

        // A single competency type weighted 90 breaks the rule that weights must total 100.
        var notHundred = await _api.Post("api/CompetencySetting/SaveCompetencySetting", new[] { new { AppraisalSettingDetailCode = 1, CompetencyTypeCode = 1, CompetencyRuleCode = 1, Weight = 90 } }, HttpStatusCode.InternalServerError);
        Assert.Equal(PerformanceSystemCommonRes.MsgWeightPercentMustBe100, (string)notHundred["title"]);
        // The two rows add up to 50 + 50 = 100, so the weight rule holds, and the only fault left
        // is the repeated competency type 1.
        var twice = await _api.Post("api/CompetencySetting/SaveCompetencySetting", new[] { new { AppraisalSettingDetailCode = 1, CompetencyTypeCode = 1, CompetencyRuleCode = 1, Weight = 50 }, new { AppraisalSettingDetailCode = 1, CompetencyTypeCode = 1, CompetencyRuleCode = 1, Weight = 50 } }, HttpStatusCode.InternalServerError);
        Assert.Equal(PerformanceSystemCommonRes.MsgDuplicateCompetencyType, (string)twice["title"]);
        // At the competency level, the same duplicate check applies: competency 1 appears twice
        // under setting 1.
        var twiceCompetency = await _api.Post("api/CompetencySetting/SaveCompetencyTypeSetting", new[] { new { CompetencySettingCode = 1, CompetencyCode = 1, Weight = 50 }, new { CompetencySettingCode = 1, CompetencyCode = 1, Weight = 50 } }, HttpStatusCode.InternalServerError);
        Assert.Equal(PerformanceSystemCommonRes.MsgDuplicateCompetency, (string)twiceCompetency["title"]);
        // An empty detail list is refused with status 500.
        await _api.Post("api/CompetencySetting/SaveCompetencyTypeSettingDetail", Array.Empty<object>(), HttpStatusCode.InternalServerError);

        // A Result of 0 is refused by model validation, and the error is keyed to the first item's
        // Result in the list.
        var noResult = await _api.Post("api/EmployeeEvaluation/SaveEmployeeCompetencyEvaluation", new { AppraisalSettingDetailCode = 1, EmployeeCode = 1, Type = 1, CompetencyElementEvaluationSaveList = new[] { new { CompetencyElementCode = 1, Result = 0 } } }, HttpStatusCode.BadRequest);
        Assert.NotNull(noResult["errors"]["CompetencyElementEvaluationSaveList[0].Result"]);
        // Removing manager user 9999, which does not exist, answers 500.
        await _api.Delete("api/CompetencyManagerEvaluation/RemoveCompetencyManagerUser?id=9999", HttpStatusCode.InternalServerError);
    }

    // An appraisal setting (3xx codes) with one sub-evaluation, one period and two employees under it,
    // competency types of both rules (indicators 311 with competencies 321 and 322; attendance 312),
    // and the evaluation types and attendance rule the settings choose from.
    private Task<object> SeedAppraisal() => SeedAppraisal(_api, "AdditionalHR");

    /// <summary>
    /// Shared with PMSApiCompetencyTests, so that both hosts get the same appraisal. The 3xx rows
    /// use plain INSERT, while shared lookups such as rules, departments, evaluation types and
    /// security users use INSERT OR IGNORE. Section S301's manager is employee 312, and security
    /// user 301 points at employee 312. So in the tests, user 301 acts as the section manager.
    /// </summary>
    internal static Task<object> SeedAppraisal<T>(Api<T> api, string database) where T : class => Seed(api, database,
        "INSERT OR IGNORE INTO CompetencyRules (CompetencyRuleCode, Name, Arabic_Name) VALUES (1, 'Indicators', 'مؤشرات'), (2, 'Attendance', 'حضور')",
        "INSERT INTO Evaluations (EvaluationCode, Name, Arabic_Name, CreatedBy, CreationDate) VALUES (301, 'Annual', 'سنوي', 1, '2026-01-01')",
        "INSERT INTO SubEvaluations (SubEvaluationCode, Name, Arabic_Name, ReportCode, CreatedBy, CreationDate) VALUES (301, 'Staff', 'موظفين', 1, 1, '2026-01-01')",
        "INSERT INTO AppraisalSettings (AppraisalSettingCode, EvaluationCode, PYear, ResponsibleCompetencyUserId, CreatedBy, CreationDate) VALUES (301, 301, 2026, 1, 1, '2026-01-01')",
        "INSERT INTO EvaluationTrack (EvaluationTrackCode, Name, Arabic_Name, IndicatorTypeCode, MaximumDays, CreatedBy, CreationDate) VALUES (301, 'Section manager signs', 'يوقع مدير القسم', 2, 5, 1, '2026-01-01')",
        "INSERT INTO EvaluationTrackDetail (EvaluationTrackCode, StepNumber, UserTypeCode) VALUES (301, 1, 1)",
        "INSERT INTO AppraisalSettingDetails (AppraisalSettingDetailCode, AppraisalSettingCode, SubEvaluationCode, CompetencyPercentage, KPIPercentage, ReportCode, CompetencyTrackCode) VALUES (301, 301, 301, 40, 60, 1, 301)",
        "INSERT INTO AppraisalSettingPeriods (AppraisalSettingPeriodCode, AppraisalSettingCode, Name, Arabic_Name, Priority, CreatedBy, CreationDate) VALUES (301, 301, 'H1', 'ن1', 1, 1, '2026-01-01')",
        "INSERT INTO AppraisalSettingPeriodDetails (AppraisalSettingPeriodDetailCode, AppraisalSettingDetailCode, AppraisalSettingPeriodCode, SubEvaluationCode, CompetencyFromDate, CompetencyToDate) VALUES (301, 301, 301, 301, '2026-01-01', '2099-12-31')",
        "INSERT OR IGNORE INTO Departments (DepartmentCode, Name, Arabic_Name) VALUES ('D1', 'Finance', 'مالية')",
        "INSERT INTO Sections (SectionCode, Name, Arabic_Name, ManagerCode) VALUES ('S301', 'Audit', 'تدقيق', 312)",
        "INSERT INTO Employees (EmployeeCode, Name, Arabic_Name, DepartmentCode, SectionCode, LocationCode, BirthDate, ResignationDate) VALUES (311, 'Sara', 'سارة', 'D1', 'S301', NULL, NULL, NULL), (312, 'Omar', 'عمر', 'D1', 'S301', NULL, NULL, NULL)",
        "INSERT INTO AppraisalSettingEmployees (AppraisalSettingCode, EmployeeCode, SubEvaluationCode, SubjectToEvaluate, IsOutFilter) VALUES (301, 311, 301, 1, 0), (301, 312, 301, 1, 0)",
        "INSERT INTO CompetencyTypes (CompetencyTypeCode, Name, Arabic_Name, CompetencyRuleCode, CreatedBy, CreationDate) VALUES (311, 'Skills', 'مهارات', 1, 1, '2026-01-01'), (312, 'Presence', 'حضور', 2, 1, '2026-01-01')",
        "INSERT INTO Competencies (CompetencyCode, Name, Arabic_Name, CreatedBy, CreationDate) VALUES (321, 'Planning', 'تخطيط', 1, '2026-01-01'), (322, 'Speaking', 'تحدث', 1, '2026-01-01')",
        "INSERT INTO CompetencyCompetencyTypes (CompetencyCode, CompetencyTypeCode) VALUES (321, 311), (322, 311)",
        "INSERT INTO CompetencyElements (CompetencyElementCode, Name, Arabic_Name, ForAllCompany, CreatedBy, CreationDate) VALUES (331, 'Sets goals', 'يضع أهدافا', 1, 1, '2026-01-01')",
        "INSERT INTO CompetencyElementCompetencies (CompetencyElementCode, CompetencyCode) VALUES (331, 321)",
        "INSERT OR IGNORE INTO EvaluationTypes (EvaluationTypeCode, Name, Arabic_Name, IsActive) VALUES (1, 'Self', 'ذاتي', 1), (2, 'Manager', 'مدير', 1)",
        "INSERT OR IGNORE INTO SecurityUser (SecurityUserCode, Name, Arabic_Name, EmployeeCode, IsActive, IsAdmin, IsEditable, RecieveEmailNotifications, RecruitResponsibleInterview, SecurityGroupCode, SecurityLevel) VALUES (1, 'sara', 'سارة', 311, 1, 0, 1, 1, 0, 1, 1), (301, 'omar', 'عمر', 312, 1, 0, 1, 1, 0, 1, 1)",
        "INSERT INTO AttendancePointSetup (AttendancePointSetupCode, Name, Arabic_Name, IsActive, CreatedBy, CreationDate, CreationDateHijri, PointLatePercentage, PointMissingFingerprintPercentage, PointPenaltyPercentage, PointShortPercentage, PointTimePermissionPercentage, PointVacationPercentage) VALUES (301, 'Late', 'تأخير', 1, 1, '2026-01-01', '', 1, 1, 1, 1, 1, 1)");

    /// <summary>
    /// The whole competency cycle of sub-evaluation 301 runs in order. It covers responsible users,
    /// weights, evaluation types, attendance, manager evaluators, submit, self and manager
    /// evaluation, opinion, signatures, KPI result, survey answer, close, and the signature start
    /// count.
    /// </summary>
    [Fact]
    public async Task TheCompetencySettingOfASubEvaluationIsSetStepByStepAndSubmitted()
    {
        await SeedAppraisal();
        // This adds the e-mail templates the notifications use and the two config keys read later.
        // It also adds a second step with user type 1 to track 301, so that signing takes two
        // steps.
        await Seed(
            "INSERT OR IGNORE INTO EmailTemplateType (EmailTemplateTypeCode, Name, Arabic_Name, AppModuleCode, HaveUserAccount, IsEditable) VALUES (485, 'Setting', 'إعداد', 1, 1, 1), (502, 'Sign', 'وقع', 1, 1, 1), (503, 'Evaluators', 'المقيمون', 1, 1, 1), (506, 'Opinion', 'رأي', 1, 1, 1)",
            "INSERT OR IGNORE INTO EmailTemplate (EmailTemplateTypeCode, Name, Arabic_Name, Subject, Body, MessageTemplate, IsDefault) VALUES (485, 'Setting', 'إعداد', 'Setting', 'Set up @Model.Name', '', 1), (502, 'Sign', 'وقع', 'Sign', 'Sign @Model.EmployeeName', '', 1), (503, 'Evaluate', 'قيم', 'Evaluate now', 'Evaluate @Model.SubEvaluationName', '', 1), (506, 'Opinion', 'رأي', 'Your opinion', 'Opinion on @Model.SubEvaluationName', '', 1)",
            "INSERT OR IGNORE INTO ConfigParameter (ConfigKey, ConfigValue, ConfigCategoryCode, ConfigType, IsVisible, OrderNo) VALUES ('EvaluatorNumStartCompetencySignature', '1', 1, 1, 1, 1), ('MustEmployeeOpinionOnEvaluationElement', 'true', 1, 1, 1, 2)",
            "INSERT INTO EvaluationTrackDetail (EvaluationTrackCode, StepNumber, UserTypeCode) VALUES (301, 2, 1)");
        // The responsible users saved are the ones notified.
        await _api.Post("api/AppraisalSetting/SaveAppraisalSettingUserResponsible", new { AppraisalSettingCode = 301, ResponsibleKPIUserId = 301, ResponsibleCompetencyUserId = 301 });
        // The responsible users are saved twice, first as user 301 and then as user 1.
        await _api.Post("api/AppraisalSetting/SaveAppraisalSettingUserResponsible", new { AppraisalSettingCode = 301, ResponsibleKPIUserId = 1, ResponsibleCompetencyUserId = 1 });
        // Notifications of type 485 are ordered by code, which gives "301,1". So each save
        // notifies the users it names, and the second save does not replace the first
        // notification.
        Assert.Equal("301,1", (string)await Seed("SELECT group_concat(UserCode) FROM (SELECT u.UserCode FROM Notification n JOIN NotificationUser u ON u.NotificationCode = n.NotificationCode WHERE n.NotificationTypeCode = 485 ORDER BY n.NotificationCode)"));
        const string url = "api/CompetencySetting/";
        // Before any competency setting is saved, the sub-evaluation cannot be submitted.
        Assert.False((bool)(await _api.Get(url + "GetCompetencySettingSearch?appraisalSettingCode=301"))[0]["canSubmit"]);
        // Type 311 (indicators rule) and type 312 (attendance rule) are weighted 60 + 40 = 100, so
        // the weight rule holds.
        await _api.Post(url + "SaveCompetencySetting", new[] { new { AppraisalSettingDetailCode = 301, CompetencyTypeCode = 311, CompetencyRuleCode = 1, Weight = 60 }, new { AppraisalSettingDetailCode = 301, CompetencyTypeCode = 312, CompetencyRuleCode = 2, Weight = 40 } });
        var settings = (await _api.Get(url + "GetCompetencySetting?appraisalSettingDetailCode=301"))["competencySettings"];
        int indicators = (int)settings.First(c => (int)c["competencyTypeCode"] == 311)["competencySettingCode"], attendance = (int)settings.First(c => (int)c["competencyTypeCode"] == 312)["competencySettingCode"];

        var types = (await _api.Get(url + $"GetCompetencyTypeSetting?competencySettingCode={indicators}"))["competencyTypeSettings"];
        // Before any save, both competencies of type 311 (321 and 322) come back weighted 50 each.
        Assert.Equal(new[] { 50f, 50f }, types.Select(t => (float)t["weight"]));
        // The stored rows are sent back with their codes, and competency 321 is reweighted to 70
        // and competency 322 to 30.
        await _api.Post(url + "SaveCompetencyTypeSetting", types.Select(t => new { CompetencyTypeSettingCode = (int)t["competencyTypeSettingCode"], CompetencySettingCode = indicators, CompetencyCode = (int)t["competencyCode"], Weight = (int)t["competencyCode"] == 321 ? 70 : 30 }));
        types = (await _api.Get(url + $"GetCompetencyTypeSetting?competencySettingCode={indicators}"))["competencyTypeSettings"];
        Assert.Equal(70f, (float)types.First(t => (int)t["competencyCode"] == 321)["weight"]);

        var planning = (int)types.First(t => (int)t["competencyCode"] == 321)["competencyTypeSettingCode"];
        // Planning's detail list has one entry per seeded evaluation type, Self and Manager, so it
        // has 2 entries.
        Assert.Equal(2, (await _api.Get(url + $"GetCompetencyTypeSettingDetail?competencyTypeSettingCode={planning}"))["competencyTypeSettingDetails"].Count());
        // The same manager evaluation detail is saved twice for the whole sub-evaluation detail.
        for (var i = 0; i < 2; i++) await _api.Post(url + "SaveCompetencyManagerEvaluationSettingDetail", new[] { new { AppraisalSettingDetailCode = 301, EvaluationTypeCode = 2, EffectInEvaluation = true } });
        // Saved again with a stored row's code, the rows are stored anew under the caller.
        var stored = (long)await Seed("SELECT MIN(CompetencyTypeSettingDetailCode) FROM CompetencyTypeSettingDetails WHERE EvaluationTypeCode = 2");
        await _api.Post(url + "SaveCompetencyManagerEvaluationSettingDetail", new[] { new { CompetencyTypeSettingDetailCode = stored, AppraisalSettingDetailCode = 301, EvaluationTypeCode = 2, EffectInEvaluation = true } });
        // After three saves, exactly two rows of type 2 exist. So saving replaces the earlier rows
        // rather than piling them up.
        Assert.Equal(2L, await Seed("SELECT COUNT(*) FROM CompetencyTypeSettingDetails WHERE EvaluationTypeCode = 2 AND CreatedBy = 1"));
        // Both evaluation types are chosen for Planning, and the read below shows both flagged as
        // selected.
        await _api.Post(url + "SaveCompetencyTypeSettingDetail", new[] { new { CompetencyTypeSettingCode = planning, EvaluationTypeCode = 1, EffectInEvaluation = true }, new { CompetencyTypeSettingCode = planning, EvaluationTypeCode = 2, EffectInEvaluation = true } });
        var details = (await _api.Get(url + $"GetCompetencyTypeSettingDetail?competencyTypeSettingCode={planning}"))["competencyTypeSettingDetails"];
        Assert.All(details, d => Assert.True((bool)d["isSelected"]));

        // The attendance setting lists one row per appraisal period. Period 301 is named H1 in the
        // seed.
        var periods = (await _api.Get(url + $"GetCompetencySettingAttendance?competencySettingCode={attendance}"))["competencySettingAttendances"];
        Assert.Equal("H1", (string)periods[0]["periodName"]);
        Assert.Equal("Late", (string)(await _api.Get(url + "GetAttendanceRulesTypes")).Single(r => (int)r["lookupCode"] == 301)["lookupName"]);
        // User type 3 is seeded next to type 1, to show which of the two the route below lists.
        await Seed("INSERT OR IGNORE INTO UserType (UserTypeCode, Name, Arabic_Name) VALUES (1, 'Section manager', 'مدير القسم'), (3, 'Other', 'آخر')");
        // Only type 1 is listed, which is the type track 301's steps use, and type 3 is left out.
        Assert.Equal("Section manager", (string)(await _api.Get(url + "GetCompetencySettingUserType")).Single()["lookupName"]);
        // Five points for rule type 301 (Late) are saved for period 301. The read at 771 returns
        // 5.
        await _api.Post(url + "SaveCompetencySettingAttendance", new[] { new { CompetencySettingCode = attendance, PeriodCode = 301, AttendanceRuleTypeCode = 301, AttendancePoint = 5, ClaculateFromDate = "2026-01-01", CalculateToDate = "2026-06-30" } });
        Assert.Equal(5f, (float)(await _api.Get(url + $"GetCompetencySettingAttendance?competencySettingCode={attendance}"))["competencySettingAttendances"][0]["attendancePoint"]);
        // Even with weights, details and attendance saved, submit is still not allowed, because no
        // manager evaluator is set yet.
        Assert.False((bool)(await _api.Get(url + "GetCompetencySettingSearch?appraisalSettingCode=301"))[0]["canSubmit"]);

        // The manager evaluations: a named user for Planning's manager evaluation, the hierarchy for every other one.
        const string manager = "api/CompetencyManagerEvaluation/";
        // managerDetail is Planning's detail row for evaluation type 2, which is the manager
        // evaluation.
        var managerDetail = (int)details.First(d => (int)d["evaluationTypeCode"] == 2)["competencyTypeSettingDetailCode"];
        // The hierarchy is first set to user type 3 for every manager detail of sub-evaluation
        // 301.
        await _api.Post(manager + "SaveAllCompetencyManagerEvaluation", new { AppraisalSettingDetailCode = 301, ManagerEvaluatorType = 1, CompetencyManagerHierarchies = new[] { new { UserTypeCode = 3 } } });
        // In CompetencyManager, 1 is Supervisor. The read at 779 finds only type 1, so this save
        // replaced the type 3 hierarchy from the line above.
        await _api.Post(manager + "SaveAppraisalSettingManagerEvaluation", new { AppraisalSettingDetailCode = 301, ManagerEvaluatorType = 1, CompetencyManagerHierarchies = new[] { new { UserTypeCode = 1 } } });
        Assert.Equal(1, (int)(await _api.Get(manager + $"GetCompetencyManagerEvaluation?competencyTypeSettingDetailCode={managerDetail}"))["competencyManagerHierarchies"].Single()["userTypeCode"]);
        // Planning's manager detail switches to evaluator type 2, with user 301 evaluating
        // employee 311 only.
        await _api.Post(manager + "SaveCompetencyManagerEvaluation", new { CompetencyTypeSettingDetailCode = managerDetail, ManagerEvaluatorType = 2, CompetencyManagerUser = new { UserCode = 301, CompetencyManagerUserEmployees = new[] { new { EmployeeCode = 311 } } } });
        Assert.Equal(2, (int)(await _api.Get(manager + $"GetCompetencyManagerEvaluation?competencyTypeSettingDetailCode={managerDetail}"))["managerEvaluatorType"]);
        // User 1 is added as a second named evaluator, then looked up and removed again at
        // 783–784.
        await _api.Post(manager + "SaveCompetencyManagerEvaluation", new { CompetencyTypeSettingDetailCode = managerDetail, ManagerEvaluatorType = 2, CompetencyManagerUser = new { UserCode = 1 } });
        var removed = (int)(await _api.Get(manager + $"GetListCompetencyManagerUsers?competencyTypeSettingDetailCode={managerDetail}")).Single(u => (int)u["userCode"] == 1)["competencyManagerUserCode"];
        await _api.Delete(manager + $"RemoveCompetencyManagerUser?id={removed}");
        // Adding user 301 a second time to the same detail is refused with
        // MsgCantdublicateUserCode.
        var twiceUser = await _api.Post(manager + "SaveCompetencyManagerEvaluation", new { CompetencyTypeSettingDetailCode = managerDetail, ManagerEvaluatorType = 2, CompetencyManagerUser = new { UserCode = 301 } }, HttpStatusCode.InternalServerError);
        Assert.Equal(PerformanceSystemCommonRes.MsgCantdublicateUserCode, (string)twiceUser["title"]);
        var user = (int)(await _api.Get(manager + $"GetListCompetencyManagerUsers?competencyTypeSettingDetailCode={managerDetail}")).Single()["competencyManagerUserCode"];
        var employees = await _api.Get(manager + $"GetCompetencyManagerUserEmployees?competencyTypeSettingDetailCode={managerDetail}&competencyManagerUserCode={user}");
        // Ordered by employee code, 311 is selected and 312 is not, which matches the one employee
        // sent at 780.
        Assert.Equal(new[] { true, false }, employees.OrderBy(e => (int)e["employeeCode"]).Select(e => (bool)e["isSelected"]));
        // The appraisal-wide route lists both employees under the appraisal, whichever of them the
        // user was linked to.
        Assert.Equal(2, (await _api.Get(manager + $"GetAppraisalSettingManagerUserEmployees?appraisalSettingDetailCode=301&competencyManagerUserCode={user}")).Count());
        // With a manager evaluator in place, the search now reports that the sub-evaluation can be
        // submitted.
        Assert.True((bool)(await _api.Get(url + "GetCompetencySettingSearch?appraisalSettingCode=301"))[0]["canSubmit"]);
        // The submit is still refused, and its title names 312, the employee who has no manager
        // evaluator because user 301 was linked to 311 alone.
        var missing = await _api.Post(url + "SubmitSubCompetencySetting?appraisalSettingDetailCode=301", null, HttpStatusCode.InternalServerError);
        Assert.Contains("312", (string)missing["title"]);

        // The same user row is updated by its code with EvaluateAllEmployee true, which covers
        // employee 312 as well, and the submit below then succeeds.
        await _api.Post(manager + "SaveCompetencyManagerEvaluation", new { CompetencyTypeSettingDetailCode = managerDetail, ManagerEvaluatorType = 2, CompetencyManagerUser = new { CompetencyManagerUserCode = user, UserCode = 301, EvaluateAllEmployee = true } });
        await _api.Post(url + "SubmitSubCompetencySetting?appraisalSettingDetailCode=301", null);
        // The type 503 template "Evaluate @Model.SubEvaluationName" is rendered with
        // sub-evaluation 301, whose name is Staff, and gives "Evaluate Staff" to user 301.
        Assert.Equal("Evaluate Staff", (string)await Seed("SELECT n.Body FROM Notification n JOIN NotificationUser u ON u.NotificationCode = n.NotificationCode WHERE n.NotificationTypeCode = 503 AND u.UserCode = 301"));
        // After submit, the setting can no longer be edited.
        Assert.False((bool)(await _api.Get(url + "GetCompetencySettingSearch?appraisalSettingCode=301"))[0]["canEdit"]);

        const string show = "api/CompetencySettingShowEmployee/";
        // Both seeded employees are listed, 311 and then 312.
        Assert.Equal(new[] { "Sara", "Omar" }, (await _api.Get(show + "GetAllCompetencySettingShowEmployeeSearch?appraisalSettingDetailCode=301")).Select(e => (string)e["employeeName"]));
        var shown = await _api.Get(show + "GetCompetencySettingEmployee?appraisalSettingDetailCode=301&employeeCode=311");
        // Employee 311's department D1 is shown by name.
        Assert.Equal("Finance", (string)shown["departmentName"]);
        Assert.Equal(2, shown["competencySettingEvaluationTypes"][0]["showEmployeeCompetenceTypeList"].Count());

        // Sara (user 1) evaluates herself, then Omar (user 301) evaluates her.
        const string evaluate = "api/EmployeeEvaluation/";
        // This request has no userCode, and it returns employee 311, the employee of seeded user
        // 1. competencyCategoryType 1 asks for the self evaluation.
        var self = await _api.Get(evaluate + "GetCompetencyTypeSelfEvaluation?appraisalSettingDetailCode=301&periodCode=301&competencyCategoryType=1");
        // Only the indicators setting appears. The attendance type 312 has no elements to
        // evaluate.
        Assert.Equal(("Sara", indicators), ((string)self["employeeName"], (int)self["competencyTypeEvaluations"].Single()["competencySettingCode"]));
        // Element 331 is the only element linked to competency 321, so it is the single element
        // listed.
        var selfElements = await _api.Get(evaluate + $"GetCompetencySelfEvaluation?competencySettingCode={indicators}&periodCode=301");
        Assert.Equal("Sets goals", (string)selfElements.Single()["competencyElementEvaluationList"].Single()["elementName"]);
        // This anonymous object is reused with `with` at 822 and 884. Only Type, the result list
        // or EmployeeCode change there.
        var evaluation = new { AppraisalSettingDetailCode = 301, EmployeeCode = 311, CompetencyTypeSettingCode = planning, PeriodCode = 301, CompetencySettingCode = indicators, Type = 1, Submit = true,
            CompetencyElementEvaluationSaveList = new[] { new { CompetencyElementCode = 331, Result = 4, Submit = true } } };
        await _api.Post(evaluate + "SaveEmployeeCompetencyEvaluation", evaluation);
        // The self result of 4 is read back for element 331.
        Assert.Equal(4, (int)(await _api.Get(evaluate + $"GetCompetencySelfEvaluation?competencySettingCode={indicators}&periodCode=301")).Single()["competencyElementEvaluationList"].Single()["result"]);
        var asManager = await _api.Send(HttpMethod.Get, evaluate + "GetCompetencyTypeEvaluation?appraisalSettingDetailCode=301&periodCode=301&employeeCode=311&competencyCategoryType=2", userCode: 301);
        // User 301 sees the self result of 4 out of 5 as 4 / 5 = 80 percent.
        Assert.Equal(80f, (float)asManager["selfPercentage"]);
        var managerElements = await _api.Send(HttpMethod.Get, evaluate + $"GetEmployeeCompetencyEvaluation?competencySettingCode={indicators}&employeeCode=311&periodCode=301", userCode: 301);
        // The manager sees the same competency type settings, 321 and 322, that the setting holds.
        Assert.Equal(types.Select(t => (int)t["competencyTypeSettingCode"]).OrderBy(t => t), managerElements.Select(t => (int)t["competencyTypeSettingCode"]).OrderBy(t => t));

        // Omar submits his evaluation: Sara gives her opinion on it, then Omar, her section manager, signs it.
        await _api.Send(HttpMethod.Post, evaluate + "SaveEmployeeCompetencyEvaluation", evaluation with { Type = 2, CompetencyElementEvaluationSaveList = new[] { new { CompetencyElementCode = 331, Result = 3, Submit = true } } }, userCode: 301);
        // Because EvaluatorNumStartCompetencySignature is 1, the manager's single submit is enough
        // to open one approval for the employee's opinion.
        var approval = (int)(await _api.Post("api/EmployeeOpinionEvaluation/GetAllEmployeeOpinionSearch", new { })).Single()["competencyApprovalCode"];
        // Both evaluators are listed: user 1 (self) and user 301 (manager).
        Assert.Equal(new[] { 1, 301 }, (await _api.Get($"api/EmployeeOpinionEvaluation/GetPrepareEmployeeOpinion?competencyApprovalCode={approval}"))["listEvaluators"].Select(u => (int)u["securityUserCode"]).OrderBy(u => u));
        var omarsElement = (await _api.Get($"api/EmployeeOpinionEvaluation/GetCompetenciesEmlements?competencyApprovalCode={approval}&evaluator=301")).Single();
        // Asked for evaluator 301, the route returns the manager's result of 3, not the self
        // result of 4.
        Assert.Equal(3, (int)omarsElement["result"]);
        // The employee's opinion 1 is recorded with a comment on the manager's element result. At
        // 733, MustEmployeeOpinionOnEvaluationElement was set to true.
        await _api.Post("api/EmployeeOpinionEvaluation", new[] { new { CompetencyApprovalCode = approval, CompetencyElementEvaluationCode = (int)omarsElement["competencyElementEvaluationCode"], Opinion = 1, Comment = "Fair" } });

        const string sign = "api/CompetencyApprovalSignature/";
        // Both track steps use user type 1, and employee 312 manages section S301, so both steps
        // fall to user 301. At this point only step one is pending.
        var pending = (await _api.Send(HttpMethod.Post, sign + "GetCompetencyApprovalSearch", new { MySignPending = true }, userCode: 301)).Single();
        var signCode = (int)pending["competencyApprovalSignCode"];
        Assert.Equal(indicators, (int)(await _api.Get(sign + $"GetCompetencyEvaluationType?competencyApprovalSignCode={signCode}"))["competencyTypeEvaluations"].Single()["competencySettingCode"]);
        // Approved 1 signs step one, and the approved search at 834 then shows it.
        await _api.Send(HttpMethod.Post, sign, new { CompetencyApprovalSignCode = signCode, Approved = 1, SignatureComment = "Agreed" }, userCode: 301);
        Assert.Equal(1, (int)(await _api.Send(HttpMethod.Post, sign + "GetCompetencyApprovalSearch", new { MySignApproved = true }, userCode: 301)).Single()["approved"]);
        // Omar, the second step too, sends it back to the first step, which alone waits for him then.
        var second = (int)(await _api.Send(HttpMethod.Post, sign + "GetCompetencyApprovalSearch", new { MySignPending = true }, userCode: 301)).Single()["competencyApprovalSignCode"];
        // Approved 2 sends the approval back with SignatureCommentInverse. The check at 838 shows
        // that step one, under its old code, is pending again.
        await _api.Send(HttpMethod.Post, sign, new { CompetencyApprovalSignCode = second, Approved = 2, SignatureCommentInverse = "Again" }, userCode: 301);
        Assert.Equal(signCode, (int)(await _api.Send(HttpMethod.Post, sign + "GetCompetencyApprovalSearch", new { MySignPending = true }, userCode: 301)).Single()["competencyApprovalSignCode"]);
        // The steps are signed again in order, first step one and then step two.
        await _api.Send(HttpMethod.Post, sign, new { CompetencyApprovalSignCode = signCode, Approved = 1 }, userCode: 301);
        await _api.Send(HttpMethod.Post, sign, new { CompetencyApprovalSignCode = second, Approved = 1 }, userCode: 301);
        var elements = await _api.Get(sign + $"GetCompetenciesWithEmlement?competencyApprovalCode={approval}&competencySettingCode={indicators}");
        // Element 331 averages (4 + 3) / 2 = 3.5. The second competency, 322, has no element in
        // the seed, so its average is 0.
        Assert.Equal(("Sets goals", 3.5, 0.0), ((string)elements[0]["competencyElementEvaluationList"].Single()["elementName"], (double)elements[0]["averageResult"], (double)elements[1]["averageResult"]));

        var categories = await _api.Send(HttpMethod.Get, evaluate + "GetEvaluationCategories?appraisalSettingCode=301", userCode: 301);
        // In the manager category, user 301 counts both employees, because EvaluateAllEmployee is
        // on.
        Assert.Equal(2, (int)categories.Single(c => (int)c["evaluationType"] == 2)["count"]);
        // With evaluationStatus 1, only employee 311 is listed out of the two.
        var team = (await _api.Send(HttpMethod.Get, evaluate + "GetAllEmployeeEvaluation?appraisalSettingCode=301&type=2&evaluationStatus=1", userCode: 301)).Single();
        Assert.Equal(311, (int)team["employeeCode"]);
        // The default user's self list holds only their own employee, 311.
        Assert.Equal(311, (int)(await _api.Get(evaluate + "GetAllEmployeeEvaluation?appraisalSettingCode=301&type=1")).Single()["employeeCode"]);

        // Omar evaluates one of Sara's KPIs (its goal-setting parents, made by another job, are left out).
        var subEvaluation = (long)await Seed("PRAGMA foreign_keys = OFF",
            "INSERT INTO MeasureTools (MeasureToolCode, Name, Arabic_Name, MeasureTypeCode, CreatedBy, CreationDate) VALUES (301, 'Count', 'عدد', 1, 1, '2026-01-01')",
            "INSERT INTO Objectives (ObjectiveCode, Name, Arabic_Name, MeasureToolCode, CreatedBy, CreationDate) VALUES (301, 'Grow sales', 'زيادة المبيعات', 301, 1, '2026-01-01')",
            "INSERT INTO KPIElements (KPIElementCode, Name, Arabic_Name, MeasureToolCode, CalculationMethodCode, CreatedBy, CreationDate) VALUES (301, 'New clients', 'عملاء جدد', 301, 1, 1, '2026-01-01')",
            "INSERT INTO AppraisalGoalObjectiveDetails (AppraisalGoalObjectiveDetailCode, AppraisalGoalObjectiveCode, EvaluationCode, MeasureToolCode, ObjectiveCode, Target, Weight, CreationDate) VALUES (301, 301, 301, 301, 301, 10, 100, '2026-01-01')",
            "INSERT INTO AppraisalEmployeeKPIs (AppraisalEmployeeKPICode, AppraisalEmployeeSubEvaluationCode, AppraisalGoalObjectiveDetailCode, KPIElementCode, Minimum, Target, Maximum) SELECT 301, AppraisalEmployeeSubEvaluationCode, 301, 301, 0, 10, 12 FROM AppraisalEmployeeSubEvaluations WHERE EmployeeCode = 311",
            "SELECT AppraisalEmployeeSubEvaluationCode FROM AppraisalEmployeeSubEvaluations WHERE EmployeeCode = 311");
        // The KPI list joins the objective, the KPI element and the measure tool, so all three
        // names come from the seeded rows.
        var kpi = (await _api.Get(evaluate + $"GetEmployeeToEvaluate?appraisalEmployeeSubEvaluationCode={subEvaluation}"))["employeeEvaluationKPIList"].Single();
        Assert.Equal(("Grow sales", "New clients", "Count"), ((string)kpi["objectiveName"], (string)kpi["kpiElementName"], (string)kpi["measureToolName"]));
        // A result of 13 is above the KPI's maximum of 12, so it is refused with
        // MsgResultNotGraterThanMaxOrNotLessThanMin.
        var tooHigh = await _api.Send(HttpMethod.Post, evaluate, new[] { new { AppraisalEmployeeKPICode = 301, Result = 13 } }, HttpStatusCode.InternalServerError, 301);
        Assert.Equal(PerformanceSystemCommonRes.MsgResultNotGraterThanMaxOrNotLessThanMin, (string)tooHigh["title"]);
        // A result of 9 lies within 0 to 12 and is stored. The read at 863 returns it.
        await _api.Send(HttpMethod.Post, evaluate, new[] { new { AppraisalEmployeeKPICode = 301, Result = 9 } }, userCode: 301);
        Assert.Equal(9f, (float)(await _api.Get(evaluate + $"GetEmployeeToEvaluate?appraisalEmployeeSubEvaluationCode={subEvaluation}"))["employeeEvaluationKPIList"][0]["result"]);

        // Sara answers the sub-evaluation's closed competency question in her self evaluation.
        await Seed("INSERT INTO Rec_QuestionType (QuestionTypeCode, Name, Arabic_Name) VALUES (2, 'Closed', 'مغلق')",
            "INSERT INTO Rec_QuestionTemplate (QuestionTemplateCode, QuestionTypeCode, QuestionKind, ElementTypeCode, QuestionDescription, QuestionDescription_Arabic, IsDefaultForNewJob, IsDefaultForPMS, Audit_CreationDate) VALUES (301, 2, 1, 2, 'Do you plan weekly?', 'هل تخطط أسبوعيا؟', 0, 1, '2026-01-01')",
            "INSERT INTO Rec_ClosedAnswer (QuestionTemplateCode, AnswerValue) VALUES (301, 1)",
            "INSERT INTO AppraisalSettingDetailQuestions (AppraisalSettingDetailQuestionCode, AppraisalSettingDetailCode, QuestionTemplateCode, QuestionKind, QuestionGrade) VALUES (301, 301, 301, 1, 10)");
        // competencyCategoryType 4 with evaluationType 1 selects the questions of the self
        // evaluation.
        const string survey = "GetSurveyQuestionAnswer?employeeCode=311&appraisalSettingDetailCode=301&subEvaluationCode=301&evaluationType=1&competencyCategoryType=4";
        Assert.Equal("Do you plan weekly?", (string)(await _api.Get(evaluate + survey))["listAppraisalSettingDetailQuestion"].Single()["questionDescription"]);
        // The answer "1" is the template's only closed answer value, and it is saved with the full
        // grade of 10.
        await _api.Post(evaluate + "SaveEmployeeEvaluationSurveyAnswer", new[] { new { AppraisalSettingDetailQuestionCode = 301, SubEvaluationCode = 301, EmployeeCode = 311, QuestionTemplateCode = 301, QuestionTypeCode = 2, QuestionAnswer = "1", AnswerGrade = 10, EvaluationBy = 1, EvaluationTypeCode = 1, ElementTypeCode = 1 } });
        Assert.Equal("1", (string)(await _api.Get(evaluate + survey))["listAppraisalSettingDetailQuestion"].Single()["questionAnswer"]);

        // The evaluation is closed: Sara's competency percentage is her element results over 5 each.
        const string close = "api/CloseEvaluation/GetCloseEvaluationSearch?appraisalSettingCode=301&appraisalSettingPeriodCode=301&subEvaluationCode=301";
        // The self result of 4 and the manager result of 3 average 3.5, and 3.5 / 5 gives 70
        // percent.
        Assert.Equal(70.0, (double)(await _api.Get(close)).Single()["competencyPercentage"]);
        const string save = "api/CloseEvaluation/SaveClosedEvaluation?appraisalSettingCode=301&appraisalSettingPeriodCode=301&subEvaluationCode=301";
        await _api.Post(save, null);
        // A second close of the same period and sub-evaluation is refused with
        // MsgCantSaveHaveClosedEvaluation.
        Assert.Equal(PerformanceSystemCommonRes.MsgCantSaveHaveClosedEvaluation, (string)(await _api.Post(save, null, HttpStatusCode.InternalServerError))["title"]);

        // With two evaluators to start the signatures, Omar submitting his own evaluation twice counts once.
        await Seed("UPDATE ConfigParameter SET ConfigValue = '2' WHERE ConfigKey = 'EvaluatorNumStartCompetencySignature'");
        // User 301 submits the manager evaluation of employee 312 twice, while two evaluators are
        // now needed to start signing.
        for (var i = 0; i < 2; i++) await _api.Send(HttpMethod.Post, evaluate + "SaveEmployeeCompetencyEvaluation", evaluation with { EmployeeCode = 312, Type = 2 }, userCode: 301);
        // Status stays 0 (Edit in EnumApprovalStatus), and the submit count is 1, so a repeated
        // submit by the same evaluator is not counted again.
        Assert.Equal("0 1", (string)await Seed("SELECT Status || ' ' || CountEvaluatorSubmited FROM CompetencyApprovals WHERE EmployeeCode = 312"));
    }
}

// API.PMS hosts its own CompetencySetting and CompetencyManagerEvaluation controllers over the PMS database.
public class PMSApiCompetencyTests : IClassFixture<PMSApi>
{
    /// <summary>
    /// The fixture for the PMS host. It is separate from AdditionalHR, so the seed data goes into
    /// the PMS database.
    /// </summary>
    private readonly PMSApi _api;

    public PMSApiCompetencyTests(PMSApi api) => _api = api;

    /// <summary>
    /// The same setting steps run on the PMS host, ending with a named manager who evaluates every
    /// employee, and a submit.
    /// </summary>
    [Fact]
    public async Task APMSCompetencySettingGetsItsManagerEvaluation()
    {
        // The same seed goes into the PMS database through the first class's static helpers.
        await PMSCompetencyTests.SeedAppraisal(_api, "PMS");
        // A single type weighted 100 meets the weight rule by itself.
        await _api.Post("api/CompetencySetting/SaveCompetencySetting", new[] { new { AppraisalSettingDetailCode = 301, CompetencyTypeCode = 311, CompetencyRuleCode = 1, Weight = 100 } });
        var setting = (int)(await _api.Get("api/CompetencySetting/GetCompetencySetting?appraisalSettingDetailCode=301"))["competencySettings"][0]["competencySettingCode"];
        var types = (await _api.Get($"api/CompetencySetting/GetCompetencyTypeSetting?competencySettingCode={setting}"))["competencyTypeSettings"];
        // The competencies of type 311 come back in code order, 321 and then 322.
        Assert.Equal(new[] { 321, 322 }, types.Select(t => (int)t["competencyCode"]));
        for (var i = 0; i < 2; i++) await _api.Post("api/CompetencySetting/SaveCompetencyManagerEvaluationSettingDetail", new[] { new { AppraisalSettingDetailCode = 301, EvaluationTypeCode = 2, EffectInEvaluation = true } });
        var stored = (long)await PMSCompetencyTests.Seed(_api, "PMS", "SELECT MIN(CompetencyTypeSettingDetailCode) FROM CompetencyTypeSettingDetails WHERE EvaluationTypeCode = 2");
        await _api.Post("api/CompetencySetting/SaveCompetencyManagerEvaluationSettingDetail", new[] { new { CompetencyTypeSettingDetailCode = stored, AppraisalSettingDetailCode = 301, EvaluationTypeCode = 2, EffectInEvaluation = true } });
        // As on the AdditionalHR host, three saves of the manager detail leave exactly two rows
        // created by user 1.
        Assert.Equal(2L, await PMSCompetencyTests.Seed(_api, "PMS", "SELECT COUNT(*) FROM CompetencyTypeSettingDetails WHERE EvaluationTypeCode = 2 AND CreatedBy = 1"));
        // The first type setting's selected detail is the manager row that the saves above
        // created.
        var detail = (int)(await _api.Get($"api/CompetencySetting/GetCompetencyTypeSettingDetail?competencyTypeSettingCode={(int)types[0]["competencyTypeSettingCode"]}"))["competencyTypeSettingDetails"].First(d => (bool)d["isSelected"])["competencyTypeSettingDetailCode"];
        // In CompetencyManager, UserTypeCode 2 is AdHhocManager. It is saved as the hierarchy for
        // every manager detail of sub-evaluation 301.
        await _api.Post("api/CompetencyManagerEvaluation/SaveAllCompetencyManagerEvaluation", new { AppraisalSettingDetailCode = 301, ManagerEvaluatorType = 1, CompetencyManagerHierarchies = new[] { new { UserTypeCode = 2 } } });
        var read = await _api.Get($"api/CompetencyManagerEvaluation/GetCompetencyManagerEvaluation?competencyTypeSettingDetailCode={detail}");
        Assert.Equal(2, (int)read["competencyManagerHierarchies"][0]["userTypeCode"]);
        // A named user is set with EvaluateAllEmployee for the whole sub-evaluation. The reads at
        // 913–914 show evaluator type 2 with user 1 as the only user.
        await _api.Post("api/CompetencyManagerEvaluation/SaveAppraisalSettingManagerEvaluation", new { AppraisalSettingDetailCode = 301, ManagerEvaluatorType = 2, CompetencyManagerUser = new { UserCode = 1, EvaluateAllEmployee = true } });
        Assert.Equal(2, (int)(await _api.Get($"api/CompetencyManagerEvaluation/GetCompetencyManagerEvaluation?competencyTypeSettingDetailCode={detail}"))["managerEvaluatorType"]);
        Assert.Equal(1, (int)(await _api.Get($"api/CompetencyManagerEvaluation/GetListCompetencyManagerUsers?competencyTypeSettingDetailCode={detail}")).Single()["userCode"]);
        // Because that one user covers every employee, submitting is allowed without naming
        // employees.
        Assert.True((bool)(await _api.Get("api/CompetencySetting/GetCompetencySettingSearch?appraisalSettingCode=301"))[0]["canSubmit"]);
        // Only the type 503 template is added. In the first test, this is the type whose
        // notification appears after a submit.
        await PMSCompetencyTests.Seed(_api, "PMS", "INSERT INTO EmailTemplate (EmailTemplateTypeCode, Name, Arabic_Name, Subject, Body, MessageTemplate, IsDefault) VALUES (503, 'Evaluate', 'قيم', 'Evaluate now', 'Evaluate @Model.SubEvaluationName', '', 1)");
        await _api.Post("api/CompetencySetting/SubmitSubCompetencySetting?appraisalSettingDetailCode=301", null);
        // After the submit, the setting can no longer be edited, as on the AdditionalHR host.
        Assert.False((bool)(await _api.Get("api/CompetencySetting/GetCompetencySettingSearch?appraisalSettingCode=301"))[0]["canEdit"]);
    }
}
