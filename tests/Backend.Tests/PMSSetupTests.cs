/*
 * Runs the performance-measure set-up endpoints over HTTP through the shared fixture. Each test
 * creates rows by POST, reads the generated code from the JSON answer, then checks update, list or
 * paged search and delete by that code. Measure types need a how-to-measure and target-value-type
 * pair from Lookups, and measure settings need a type and a category, so tests build them in that
 * order. Rows the API never creates, such as departments, employees and users, come from Seed's
 * raw SQL. xUnit shares one fixture instance across the class, so rows persist between tests and
 * most checks look for their own codes rather than exact counts.
 */
using System.Net;
using Models.PMS.Resource;
using Xunit;

namespace Backend.Tests;

public class PMSSetupTests : IClassFixture<AdditionalHRApi>
{
    /// <summary>
    /// The shared client for every HTTP call and for the Sql helper that Seed uses.
    /// </summary>
    private readonly AdditionalHRApi _api;

    public PMSSetupTests(AdditionalHRApi api) => _api = api;

    [Fact]
    public async Task AHowToMeasureIsCreatedReadUpdatedAndDeleted()
    {
        // The create call answers with the stored row, and the generated key sits under its
        // camelCase name. The cast to int needs that key to be present and numeric.
        var id = (int)(await _api.Post("api/HowToMeasure", new { Name = "Figure", Arabic_Name = "رقم" }))["howToMeasureCode"];

        await _api.Put($"api/HowToMeasure/{id}", new { Name = "Saving", Arabic_Name = "توفير" });
        Assert.Equal("Saving", (string)(await _api.Get($"api/HowToMeasure/{id}"))["name"]);
        // The full list is searched for this code rather than counted, because other tests in the
        // class add rows of their own.
        Assert.Contains(await _api.Get("api/HowToMeasure"), m => (int)m["howToMeasureCode"] == id);

        await _api.Delete($"api/HowToMeasure/{id}");
        // The second argument is the status the call is expected to answer with. A read of a
        // deleted code is expected to fail with InternalServerError, not NotFound.
        await _api.Get($"api/HowToMeasure/{id}", HttpStatusCode.InternalServerError);
    }

    [Fact]
    public async Task ATargetValueTypeIsCreatedReadUpdatedAndDeleted()
    {
        var id = (int)(await _api.Post("api/TargetValueType", new { Name = "Date", Arabic_Name = "تاريخ" }))["targetValueTypeCode"];

        await _api.Put($"api/TargetValueType/{id}", new { Name = "Numeric", Arabic_Name = "رقمي" });
        Assert.Equal("Numeric", (string)(await _api.Get($"api/TargetValueType/{id}"))["name"]);
        Assert.Contains(await _api.Get("api/TargetValueType"), t => (int)t["targetValueTypeCode"] == id);

        await _api.Delete($"api/TargetValueType/{id}");
        await _api.Get($"api/TargetValueType/{id}", HttpStatusCode.InternalServerError);
    }

    [Fact]
    public async Task AMeasureTypeIsCreatedReadUpdatedAndDeleted()
    {
        // Each call makes a fresh pair of lookups, so this test owns its codes and never depends
        // on rows left by another test.
        var (howToMeasure, targetValueType) = await Lookups();
        var created = await _api.Post("api/MeasureType", new { Name = "Sales", Arabic_Name = "مبيعات", HowToMeasureCode = howToMeasure, TargetValueTypeCode = targetValueType });
        var id = (int)created["measureTypeCode"];

        Assert.Equal("Sales", (string)(await _api.Get($"api/MeasureType/{id}"))["name"]);
        // The update body repeats MeasureTypeCode next to the route code and sends both lookup
        // codes again, so the whole record is resent.
        await _api.Put($"api/MeasureType/{id}", new { MeasureTypeCode = id, Name = "Revenue", Arabic_Name = "إيرادات", HowToMeasureCode = howToMeasure, TargetValueTypeCode = targetValueType });
        // The list is checked by the new name, which shows the update was stored.
        Assert.Contains(await _api.Get("api/MeasureType/GetList"), t => (string)t["name"] == "Revenue");
        // The search body carries only a PagingRequest and no filters. The answer wraps its rows
        // in an items array.
        var page = await _api.Post("api/MeasureType/GetMeasureTypesSearch", new { PagingRequest = new { PageNumber = 1, PageSize = 10 } });
        Assert.Contains(page["items"], t => (int)t["measureTypeCode"] == id);

        await _api.Delete($"api/MeasureType/{id}");
        await _api.Get($"api/MeasureType/{id}", HttpStatusCode.InternalServerError);
    }

    [Fact]
    public async Task AMeasureCategoryIsCreatedReadUpdatedAndDeleted()
    {
        // An anonymous object is used so the update below can reuse it with only Name changed.
        var category = new { Name = "Quarter", Arabic_Name = "ربع", EntryStartDate = new DateTime(2026, 1, 1), EntryEndDate = new DateTime(2026, 3, 31) };
        var id = (int)(await _api.Post("api/MeasureCategory", category))["measureCategoryCode"];

        // A with expression on an anonymous type copies every other property unchanged. The entry
        // window therefore stays the same and only Name becomes Half.
        await _api.Put($"api/MeasureCategory/{id}", category with { Name = "Half" });
        Assert.Equal("Half", (string)(await _api.Get($"api/MeasureCategory/{id}"))["name"]);
        var page = await _api.Post("api/MeasureCategory/GetMeasureCategorysSearch", new { PagingRequest = new { PageNumber = 1, PageSize = 10 } });
        Assert.Contains(page["items"], c => (int)c["measureCategoryCode"] == id);

        await _api.Delete($"api/MeasureCategory/{id}");
        await _api.Get($"api/MeasureCategory/{id}", HttpStatusCode.InternalServerError);
    }

    [Fact]
    public async Task AMeasureSettingIsCreatedReadUpdatedAndDeleted()
    {
        var (howToMeasure, targetValueType) = await Lookups();
        // A setting refers to a type and a category, so both must exist before the setting is
        // posted.
        var type = (int)(await _api.Post("api/MeasureType", new { Name = "Visits", Arabic_Name = "زيارات", HowToMeasureCode = howToMeasure, TargetValueTypeCode = targetValueType }))["measureTypeCode"];
        var category = (int)(await _api.Post("api/MeasureCategory", new { Name = "Year", Arabic_Name = "سنة", EntryStartDate = new DateTime(2026, 1, 1), EntryEndDate = new DateTime(2026, 12, 31) }))["measureCategoryCode"];
        var setting = new { Name = "Client visits", Arabic_Name = "زيارات العملاء", DescriptionEn = "Visits", DescriptionAr = "زيارات", MeasureTypeCode = type, MeasureCategoryCode = category, DefaultTargetValue = "10" };
        var id = (int)(await _api.Post("api/MeasureSetting", setting))["measureSettingCode"];

        // DefaultTargetValue is sent as a string and read back as a string, so the check compares
        // text, not numbers.
        await _api.Put($"api/MeasureSetting/{id}", setting with { DefaultTargetValue = "12" });
        Assert.Equal("12", (string)(await _api.Get($"api/MeasureSetting/{id}"))["defaultTargetValue"]);
        // The list is filtered by the query's measureTypeCode, so it must include the setting made
        // on that type.
        Assert.Contains(await _api.Get($"api/MeasureSetting?measureTypeCode={type}"), s => (int)s["measureSettingCode"] == id);
        var page = await _api.Post("api/MeasureSetting/GetMeasureSettingsSearch", new { PagingRequest = new { PageNumber = 1, PageSize = 10 } });
        Assert.Contains(page["items"], s => (int)s["measureSettingCode"] == id);

        await _api.Delete($"api/MeasureSetting/{id}");
        await _api.Get($"api/MeasureSetting/{id}", HttpStatusCode.InternalServerError);
    }

    [Fact]
    public async Task AMeasureSettingIsAssignedToItsEmployeesAndGivesTheirTargets()
    {
        // The department and employee that the setting will name are seeded first. The employee
        // has no location.
        await Seed("INSERT INTO Departments (DepartmentCode, Name, Arabic_Name) VALUES ('D8', 'Audit', 'التدقيق')",
            "INSERT INTO Employees (EmployeeCode, Name, Arabic_Name, DepartmentCode, LocationCode) VALUES (8, 'Omar', 'عمر', 'D8', NULL)");
        var (howToMeasure, targetValueType) = await Lookups();
        var type = (int)(await _api.Post("api/MeasureType", new { Name = "Calls", Arabic_Name = "مكالمات", HowToMeasureCode = howToMeasure, TargetValueTypeCode = targetValueType }))["measureTypeCode"];
        var category = (int)(await _api.Post("api/MeasureCategory", new { Name = "June", Arabic_Name = "يونيو", EntryStartDate = new DateTime(2026, 6, 1), EntryEndDate = new DateTime(2026, 6, 30) }))["measureCategoryCode"];
        // IsSpecificEmployees with a one-entry list limits the setting to employee 8.
        // DefaultContributionRate is set to 40.
        var id = (int)(await _api.Post("api/MeasureSetting", new { Name = "Calls made", Arabic_Name = "المكالمات", DescriptionEn = "Calls", DescriptionAr = "مكالمات", MeasureTypeCode = type, MeasureCategoryCode = category,
            IsSpecificEmployees = true, DefaultContributionRate = 40, MeasureSettingEmployees = new[] { new { EmployeeCode = 8 } } }))["measureSettingCode"];
        // Single proves that exactly one employee link was stored.
        Assert.Equal(8, (int)(await _api.Get($"api/MeasureSetting/GetMeasureSettingEmployees?id={id}")).Single()["employeeCode"]);

        // The seeded employee is still returned even though his LocationCode is NULL and the query
        // asks for location 1.
        var assignations = (await _api.Get($"api/MeasureSetting/GetMeasureSettingAssignation?measureSettingCode={id}&locationCode=1"))["measureSettingAssignations"];
        // The three values are compared as one tuple. The rate of 40 comes back as the setting's
        // default, read as the double 40.0.
        Assert.Equal(("Omar", "التدقيق", 40.0), ((string)assignations.Single()["employeeNameEn"], (string)assignations.Single()["departmentNameAr"], (double)assignations.Single()["contributionRate"]));
        // The rows read above are posted back unchanged, and that alone stores the assignation.
        // The codes call then returns a bare array holding exactly one code.
        await _api.Post("api/MeasureSetting/SaveMeasureSettingAssignation", assignations);
        var code = (int)(await _api.Get($"api/MeasureSetting/GetMeasureSettingAssignationCodes?measureSettingCode={id}")).Single();
        // The request date falls inside the June category's entry window, so that category must be
        // listed for employee 8.
        Assert.Contains(await _api.Get("api/MeasureCategory/GetMeasureCategoryByEmployee?requestDate=2026-06-15&employeeCode=8"), c => (int)c["measureCategoryCode"] == category);
        // The employee's target is looked up by employee, category and assignation code, and must
        // return the assignation just saved.
        Assert.Equal(code, (int)(await _api.Get($"api/MeasureCategory/GetEmployeeTarget?employeeCode=8&measureCategoryCode={category}&measureSettingAssignationCodes={code}")).Single()["measureSettingAssignationCode"]);

        // While an assignation still points at the setting, deleting it is refused with Conflict.
        // The assignation must be removed first, after which the same delete succeeds.
        await _api.Delete($"api/MeasureSetting/{id}", HttpStatusCode.Conflict);
        await _api.Delete($"api/MeasureSetting/DeleteMeasureSettingAssignation?id={code}");
        await _api.Delete($"api/MeasureSetting/{id}");
    }

    [Fact]
    public async Task AMeasureSettingScopedByDepartmentAndLevelPicksTheirEmployeesWithManagerAndSequence()
    {
        // Only employee 51 is in D5 at level 1. Employee 50 is level 2, and 52 is level 1 but in
        // D6. That is why the assignation list below has a single row. Employee 50 is also D5's
        // manager.
        await Seed("INSERT INTO Departments (DepartmentCode, Name, Arabic_Name, ManagerCode) VALUES ('D5', 'Finance', 'المالية', 50), ('D6', 'Legal', 'القانونية', NULL)",
            "INSERT INTO Location (LocationCode, Name) VALUES (1, 'Main')",
            "INSERT INTO Employees (EmployeeCode, Name, Arabic_Name, DepartmentCode, LevelCode, LocationCode) VALUES (50, 'Mona', 'منى', 'D5', 2, 1), (51, 'Hadi', 'هادي', 'D5', 1, 1), (52, 'Rami', 'رامي', 'D6', 1, 1)");
        var (howToMeasure, targetValueType) = await Lookups();
        var type = (int)(await _api.Post("api/MeasureType", new { Name = "Invoices", Arabic_Name = "فواتير", HowToMeasureCode = howToMeasure, TargetValueTypeCode = targetValueType }))["measureTypeCode"];
        var category = (int)(await _api.Post("api/MeasureCategory", new { Name = "July", Arabic_Name = "يوليو", EntryStartDate = new DateTime(2026, 7, 1), EntryEndDate = new DateTime(2026, 7, 31) }))["measureCategoryCode"];
        var id = (int)(await _api.Post("api/MeasureSetting", new { Name = "Invoices closed", Arabic_Name = "الفواتير", DescriptionEn = "Invoices", DescriptionAr = "فواتير", MeasureTypeCode = type, MeasureCategoryCode = category,
            MeasureSettingDepartments = new[] { new { DepartmentCode = "D5" } }, MeasureSettingLevels = new[] { new { LevelCode = 1 } } }))["measureSettingCode"];
        var setting = await _api.Get($"api/MeasureSetting/{id}");
        Assert.Equal(("D5", 1), ((string)setting["measureSettingDepartments"].Single()["departmentCode"], (int)setting["measureSettingLevels"].Single()["levelCode"]));

        var url = $"api/MeasureSetting/GetMeasureSettingAssignation?measureSettingCode={id}&locationCode=1";
        var row = (await _api.Get(url))["measureSettingAssignations"].Single();
        // The manager fields come from D5's ManagerCode 50 and are resolved to that employee's
        // English and Arabic names.
        Assert.Equal((51, "Finance", 50, "Mona", "منى"), ((int)row["employeeCode"], (string)row["departmentNameEn"], (int?)row["managerCode"], (string)row["managerNameEn"], (string)row["managerNameAr"]));
        // The JSON row is edited in place and posted back as a one-element array. A fresh read
        // must then show sequence 2.
        row["sequence"] = 2;
        await _api.Post("api/MeasureSetting/SaveMeasureSettingAssignation", new[] { row });
        Assert.Equal(2, (int)(await _api.Get(url))["measureSettingAssignations"].Single()["sequence"]);
    }

    [Fact]
    public async Task ADepartmentWithNoRelationshipHasNoRelatedDepartments()
    {
        // The department is seeded open, with Closed 0, and no relationship rows are added for it.
        await Seed("INSERT INTO Departments (DepartmentCode, Name, Arabic_Name, Closed) VALUES ('D7', 'Stores', 'المخازن', 0)");
        // A department with no relationships answers with an empty array, not an error.
        Assert.Empty(await _api.Get("api/DepartmentRelationship/GetRelatedDepartmentLst?departmentCode=D7"));
    }

    [Fact]
    public async Task ACurvesLevelsCarryTheirLinkToThatCurvesRoundingFlag()
    {
        // The helper posts one curve level whose name, Arabic name and symbol are the same text.
        // It returns the code under appraisallevelCode, spelled as the API spells it.
        var level = async (string name, int min, int max, int employees) => (int)(await _api.Post("api/CurveLevel",
            new { Name = name, Arabic_Name = name, Symbol = name, MinValuePercentage = min, MaxValuePercentage = max, MaxEmployeePercentage = employees }))["appraisallevelCode"];
        // Low covers 0 to 50 percent and High covers 50 to 100. Their employee shares, 40 and 60,
        // add up to 100.
        var levels = new[] { await level("Low", 0, 50, 40), await level("High", 50, 100, 60) };
        // Both curves reuse the same two level codes and differ only in the HandleDifferenceRound
        // flag on each link.
        var curve = (bool round) => new { Name = "Curve", Arabic_Name = "منحنى", Curvedlevels = levels.Select(l => new { AppraisallevelCode = l, HandleDifferenceRound = round }) };
        await _api.Post("api/Curve", curve(false));
        // The first curve links the levels with the flag off, and this second one links them with
        // it on. Reading this curve's levels must therefore show true, which proves the flag is
        // stored per curve link and not per level.
        var flagged = (int)(await _api.Post("api/Curve", curve(true)))["curveCode"];
        Assert.All(await _api.Get($"api/Curve/GetCurvedlevels?curveCode={flagged}"), l => Assert.True((bool)l["handleDifferenceRound"]));
    }

    [Fact]
    public async Task PMSCommonListsTheStoredLookups()
    {
        // The rows seeded here connect to one another. User 5 is tied to employee 7, who is in D1
        // at P1, and employee 7 is also D1's manager.
        await Seed("INSERT INTO Divisions (DivisionCode, Name, Arabic_Name) VALUES ('V1', 'Commerce', 'التجارة')",
            "INSERT INTO Departments (DepartmentCode, Name, Arabic_Name, DivisionCode, ManagerCode) VALUES ('D1', 'Sales', 'المبيعات', 'V1', 7)",
            "INSERT INTO UserType (UserTypeCode, Name, Arabic_Name) VALUES (10, 'Manager', 'مدير')",
            "INSERT INTO Reports (ReportCode, Name) VALUES (4, 'Targets')", "INSERT INTO ReportsAppModules (ReportCode, AppModuleCode) VALUES (4, 8)",
            "INSERT INTO Positions (PositionCode, Name, Arabic_Name) VALUES ('P1', 'Clerk', 'كاتب')",
            "INSERT INTO SecurityUser (SecurityUserCode, UserName, Name, Arabic_Name, IsActive, IsAdmin, IsEditable, RecieveEmailNotifications, RecruitResponsibleInterview, SecurityGroupCode, SecurityLevel, EmployeeCode) VALUES (5, 'ali', 'Ali', 'علي', 1, 0, 1, 0, 0, 1, 1, 7)",
            "INSERT INTO Employees (EmployeeCode, Name, Arabic_Name, DepartmentCode, PositionCode, LocationCode, Active) VALUES (7, 'Ali', 'علي', 'D1', 'P1', NULL, 1)");

        Assert.Contains(await _api.Get("api/PMSCommon/GetDepartmentsList"), d => (string)d["departmentCode"] == "D1");
        Assert.Contains(await _api.Get("api/PMSCommon/GetPositionsList"), p => (string)p["positionCode"] == "P1");
        Assert.Contains(await _api.Get("api/PMSCommon/GetSecurityUserList"), u => (string)u["userName"] == "Ali");
        // The upper-case filter still finds user ali. The name comes back joined as user name, a
        // dash, then display name.
        Assert.Equal("ali - Ali", (string)(await _api.Get("api/PMSCommon/GetFilterSecurityUsers?filter=ALI")).Single()["userName"]);
        // Users by department are found through the linked employee. The name is formatted as
        // employee code, an underscore, then name.
        Assert.Equal("7 _ Ali", (string)(await _api.Get("api/PMSCommon/GetSecurityUserByDepartmentCode?departmentCode=D1")).Single()["userName"]);
        // D1's manager is employee 7, whose position name is Clerk.
        Assert.Equal("Clerk", (string)(await _api.Get("api/PMSCommon/GetMangersByDepartmentCode?departmentCode=D1")).Single()["positionName"]);
        Assert.Equal("Manager", (string)(await _api.Get("api/PMSCommon/GetUserType")).Single()["lookupName"]);
        Assert.Equal("Targets", (string)(await _api.Get("api/PMSCommon/GetReportsList")).Single()["name"]);
        // Three evaluation years are returned even though this test seeds none.
        Assert.Equal(3, (await _api.Get("api/PMSCommon/GetAppraisalSettingEvaluationYear")).Count());
    }

    [Fact]
    public async Task WeatherForecastAnswersFiveDays()
    {
        var forecasts = await _api.Get("WeatherForecast");
        // Five forecasts are expected, dated from tomorrow to five days ahead. Each date is
        // changed to local time before only its date part is compared.
        Assert.Equal(Enumerable.Range(1, 5).Select(day => DateTime.Today.AddDays(day)), forecasts.Select(f => ((DateTime)f["date"]).ToLocalTime().Date));
    }

    [Fact]
    public async Task EmptyNamesUnknownIdsAndUsedLookupsAreRefused()
    {
        // An empty Name is refused by validation with BadRequest. The errors object holds one
        // message for Name, which equals the resource text.
        var invalid = await _api.Post("api/MeasureType", new { Name = "", Arabic_Name = "مبيعات", HowToMeasureCode = 1, TargetValueTypeCode = 1 }, HttpStatusCode.BadRequest);
        Assert.Equal(PMSCommonRes.NameRequired, (string)invalid["errors"]["Name"].Single());
        // An empty Arabic_Name on a category is refused the same way.
        await _api.Post("api/MeasureCategory", new { Name = "Q", Arabic_Name = "" }, HttpStatusCode.BadRequest);

        // An unknown code is answered with InternalServerError for both delete and update.
        await _api.Delete("api/MeasureType/999", HttpStatusCode.InternalServerError);
        await _api.Put("api/MeasureType/999", new { Name = "X", Arabic_Name = "س", HowToMeasureCode = 1, TargetValueTypeCode = 1 }, HttpStatusCode.InternalServerError);

        var (howToMeasure, targetValueType) = await Lookups();
        await _api.Post("api/MeasureType", new { Name = "Used", Arabic_Name = "مستخدم", HowToMeasureCode = howToMeasure, TargetValueTypeCode = targetValueType });
        // A how-to-measure in use by a measure type cannot be deleted, and the call answers with
        // Conflict.
        await _api.Delete($"api/HowToMeasure/{howToMeasure}", HttpStatusCode.Conflict);

        // A predefined type is written straight to the table with the fixed code 50, because
        // IsPredeFined cannot be set through the API.
        await Seed($"INSERT INTO Trgt_MeasureTypes (MeasureTypeCode, Name, Arabic_Name, HowToMeasureCode, TargetValueTypeCode, IsPredeFined, Audit_CreatedBy, Audit_CreationDate) VALUES (50, 'Date', 'Date', {howToMeasure}, {targetValueType}, 1, 1, '2026-01-01')");
        var predefined = new { Name = "Day", Arabic_Name = "يوم", HowToMeasureCode = howToMeasure, TargetValueTypeCode = targetValueType };
        // Updating or deleting a predefined type fails. The problem title carries the matching
        // resource message.
        Assert.Equal(PMSCommonRes.MsgThisItemCanNotModified, (string)(await _api.Put("api/MeasureType/50", predefined, HttpStatusCode.InternalServerError))["title"]);
        Assert.Equal(PMSCommonRes.MsgThisItemCanNotDeleted, (string)(await _api.Delete("api/MeasureType/50", HttpStatusCode.InternalServerError))["title"]);
    }

    /// <summary>
    /// Creates one how-to-measure and one target-value-type and returns their codes, ready for
    /// building measure types.
    /// </summary>
    private async Task<(int HowToMeasure, int TargetValueType)> Lookups()
    {
        var howToMeasure = await _api.Post("api/HowToMeasure", new { Name = "Figure", Arabic_Name = "رقم" });
        var targetValueType = await _api.Post("api/TargetValueType", new { Name = "Numeric", Arabic_Name = "رقمي" });
        return ((int)howToMeasure["howToMeasureCode"], (int)targetValueType["targetValueTypeCode"]);
    }

    /// <summary>
    /// Runs raw SQL against the AdditionalHR database after making sure the tables exist.
    /// </summary>
    private async Task Seed(params string[] statements)
    {
        await _api.Get("WeatherForecast"); // the first request creates the tables
        // The statements run synchronously through the fixture, in the order they are passed.
        _api.Sql("AdditionalHR", statements);
    }
}
