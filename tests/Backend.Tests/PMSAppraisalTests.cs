/*
 * Drives the appraisal screens of the AdditionalHR program end to end. Each test creates what it
 * can through the API and writes the rows the program only reads straight into the AdditionalHR
 * file. Every test in the class shares one program and one set of files. So seeds are OR IGNORE or
 * use fixed codes, and assertions pick their own rows by code or name instead of counting whole
 * lists. Refusals are checked by the message in a 500 answer.
 */
using System.Net;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Backend.Tests;

public class PMSAppraisalTests : IClassFixture<AdditionalHRApi>
{
    private readonly AdditionalHRApi _api;

    public PMSAppraisalTests(AdditionalHRApi api) => _api = api;

    /// <summary>
    /// The first page of up to 50 rows, the body the search endpoints take.
    /// </summary>
    private static readonly object Page = new { PagingRequest = new { PageNumber = 1, PageSize = 50 } };

    // Data the ERP owns and no job creates, written straight into the stand-in's file.
    private async Task<object> Seed(string sql)
    {
        // A cheap first request so the program has set up its tables before the SQL runs; Sql then
        // writes with foreign keys off.
        await _api.Get("api/Lookup/GetElementTypes");
        return _api.Sql("AdditionalHR", sql);
    }

    /// <summary>
    /// Codes D1, D2, S1, S2, P1, employee 101 and level 1 are fixed, and OR IGNORE lets every test
    /// that needs them run this again.
    /// </summary>
    private Task<object> SeedOrganisation() => Seed(@"
        INSERT OR IGNORE INTO Departments (DepartmentCode, Name, Arabic_Name, Closed) VALUES ('D1', 'Sales', 'مبيعات', 0), ('D2', 'Support', 'دعم', 0);
        INSERT OR IGNORE INTO Sections (SectionCode, DepartmentCode, Name, Arabic_Name, Closed) VALUES ('S1', 'D1', 'North', 'شمال', 0), ('S2', 'D2', 'Desk', 'مكتب', 0);
        INSERT OR IGNORE INTO Positions (PositionCode, Name, Arabic_Name) VALUES ('P1', 'Clerk', 'كاتب');
        INSERT OR IGNORE INTO HRStatus (HRStatusCode, IsTerminated, HRActive) VALUES (1, 0, 1);
        INSERT OR IGNORE INTO Employees (EmployeeCode, Name, Arabic_Name, SectionCode, PositionCode, DepartmentCode, HRStatusCode, IsInternalTrainer, BirthDate, ResignationDate)
            VALUES (101, 'Sam', 'سام', 'S1', 'P1', 'D1', 1, 0, '1990-01-01', NULL);
        INSERT OR IGNORE INTO Levels (LevelCode, Name, Arabic_Name) VALUES (1, 'Junior', 'مبتدئ');");

    private async Task<int> Category(string name, object extra = null)
    {
        // Every category starts with grade 5 and nature 1. Merge adds or overrides the extra
        // properties, for example MaxElementsCount or ForManagers.
        var body = JObject.FromObject(new { Name = name, Arabic_Name = name, AppraisalGrade = 5, CategoryNature = 1 });
        if (extra != null) body.Merge(JObject.FromObject(extra));
        return (int)(await _api.Post("api/AppraisalCategory", body))["appraisalCategoryCode"];
    }

    private static object Element(string name, int category, int sortNumber, object extra = null, int id = 0)
    {
        // id 0 makes a new element; an existing id, repeated in its category link, updates that
        // element. Each element links to one category at weight 40 with target 10. The extra
        // properties override these, as TargetValue 3 or ForAllCompany false do.
        var body = JObject.FromObject(new { AppraisalElementCode = id, Name = name, Arabic_Name = name, ElementTypeCode = 1, TargetValue = 10, ForAllCompany = true,
            AppraisalElementCategories = new[] { new { AppraisalElementCode = id, AppraisalCategoryCode = category, SortNumber = sortNumber, ElementWeight = 40 } } });
        if (extra != null) body.Merge(JObject.FromObject(extra));
        return body;
    }

    /// <summary>
    /// The answer's key is spelled appraisallevelCode, as the API returns it.
    /// </summary>
    private async Task<int> Level(string name, int min, int max, int employees) => (int)(await _api.Post("api/CurveLevel",
        new { Name = name, Arabic_Name = name, Symbol = name, MinValuePercentage = min, MaxValuePercentage = max, MaxEmployeePercentage = employees }))["appraisallevelCode"];

    private async Task<int> EvaluationType(int category)
    {
        // The evaluation type is written by SQL. last_insert_rowid in the same command gives its
        // code, which arrives as a long and is converted.
        var code = Convert.ToInt32(await Seed(@"INSERT INTO EvaluationType (Name, Arabic_Name, CreatedBy, CreationDate, CreationDateHijri, DisplayElementsInGroups, EvaluationYear, IsActiveOnly,
            IsAllEmployees, IsCurveCode, IsRepeated, IsSpecificEmployees, MinOptionalCategoriesDepartment, SendEmail, UntilEndMontContract, UntilEndMontHiring, UntilEndMontProbation)
            VALUES ('Yearly', 'سنوي', 1, '2026-01-01', '1447/07/12', 0, 2026, 1, 1, 0, 0, 0, 0, 0, 0, 0, 0); SELECT last_insert_rowid();"));
        // Links the category to the type at 60 percent, the value the category listing test later
        // expects.
        await Seed($@"INSERT INTO EvaluationTypeCategory (EvaluationTypeCode, AppraisalCategoryCode, IgnoreHierarchyEvaluation, IsMandatory, Percentage, WeightCompetency, WeightKPI)
            VALUES ({code}, {category}, 0, 1, 60, 30, 70)");
        return code;
    }

    [Fact]
    public async Task AnAppraisalCategoryIsCreatedReadListedUpdatedAndDeleted()
    {
        // Seeded so that the category's link to type 7 can be read back with its name.
        await Seed("INSERT OR IGNORE INTO CategoryType (CategoryTypeCode, Name, Arabic_Name) VALUES (7, 'Company', 'شركة')");
        // ForManagers puts the category in the managers' list that is checked below.
        var id = await Category("Goals", new { ForManagers = true, AppraisalCategoryTypes = new[] { new { CategoryTypeCode = 7 } } });

        Assert.Equal("Goals", (string)(await _api.Get($"api/AppraisalCategory/{id}"))["name"]);
        Assert.Equal("Company", (string)(await _api.Get($"api/AppraisalCategory/GetCategoryType?appraisalCategoryCode={id}")).Single()["name"]);
        Assert.Contains(await _api.Get("api/AppraisalCategory/GetAppraisalCategoriesForManagers"), c => (int)c["appraisalCategoryCode"] == id);
        // The update sends no category types; afterwards only the new name is looked for, in the
        // search and the plain list.
        await _api.Put($"api/AppraisalCategory/{id}", new { AppraisalCategoryCode = id, Name = "Targets", Arabic_Name = "أهداف", AppraisalGrade = 5 });
        Assert.Contains((await _api.Post("api/AppraisalCategory/GetAppraisalCategoriesSearch", Page))["items"], c => (string)c["name"] == "Targets");
        Assert.Contains(await _api.Get("api/AppraisalCategory/GetAppraisalCategories?isCalculated=false"), c => (int)c["appraisalCategoryCode"] == id);

        // After the delete, a GET by code answers 204 NoContent, which Send returns as null.
        await _api.Delete($"api/AppraisalCategory/{id}");
        await _api.Get($"api/AppraisalCategory/{id}", HttpStatusCode.NoContent);
    }

    [Fact]
    public async Task AnAppraisalElementGroupIsCreatedReadUpdatedAndDeleted()
    {
        var id = (int)(await _api.Post("api/AppraisalElementGroup", new { Name = "Skills", Arabic_Name = "مهارات" }))["appraisalElementGroupCode"];

        Assert.Equal("Skills", (string)(await _api.Get($"api/AppraisalElementGroup/{id}"))["name"]);
        await _api.Put($"api/AppraisalElementGroup/{id}", new { AppraisalElementGroupCode = id, Name = "Abilities", Arabic_Name = "قدرات" });
        Assert.Contains((await _api.Post("api/AppraisalElementGroup/GetAppraisalElementGroupsSearch", Page))["items"], g => (string)g["name"] == "Abilities");
        Assert.Contains(await _api.Get("api/AppraisalElementGroup/GetAllAppraisalElementGroup"), g => (int)g["appraisalElementGroupCode"] == id);

        await _api.Delete($"api/AppraisalElementGroup/{id}");
        await _api.Get($"api/AppraisalElementGroup/{id}", HttpStatusCode.NoContent);
    }

    [Fact]
    public async Task AnAppraisalElementIsCreatedWithItsLinksReadUpdatedAndDeleted()
    {
        // The links use the seeded section, position, employee and level, so the listing calls
        // below can mark each of them selected.
        await SeedOrganisation();
        var category = await Category("Element category");
        var links = new
        {
            ForAllCompany = false,
            AppraisalElementSections = new[] { new { SectionCode = "S1", ForAllPosition = true } },
            AppraisalElementPositions = new[] { new { PositionCode = "P1" } },
            AppraisalElementEmployees = new[] { new { EmployeeCode = 101 } },
            AppraisalElementLevels = new[] { new { LevelCode = 1, DescriptionEn = "Basic" } },
        };
        var id = (int)(await _api.Post("api/AppraisalElement", Element("Sales volume", category, 1, links)))["appraisalElementCode"];

        var stored = await _api.Get($"api/AppraisalElement/{id}");
        // cantEdit is expected false for a fresh element.
        Assert.Equal(("Sales volume", false), ((string)stored["name"], (bool)stored["cantEdit"]));
        var q = $"appraisalElementCode={id}";
        Assert.True((bool)(await _api.Get($"api/AppraisalElement/GetAppraisalElementCategories?{q}&isElementForManager=false")).Single(c => (int)c["appraisalCategoryCode"] == category)["isSelected"]);
        // Of the sections given in userSections, only S1 is linked, and its name comes back as
        // code-name.
        Assert.Equal("S1-North", (string)(await _api.Get($"api/AppraisalElement/GetAppraisalElementSections?{q}&userSections=S1,S2")).Single(s => (bool)s["isSelected"])["sectionName"]);
        Assert.Equal("Basic", (string)(await _api.Get($"api/AppraisalElement/GetAppraisalElementLevels?{q}")).Single(l => (int)l["levelCode"] == 1)["descriptionEn"]);
        Assert.True((bool)(await _api.Get($"api/AppraisalElement/GetAppraisalElementPositions?{q}&sections=S1")).Single()["isSelected"]);
        // Employees are filtered by the positions and sections passed; the linked one comes back
        // selected, with its name as code-name.
        Assert.Equal("101-Sam", (string)(await _api.Get($"api/AppraisalElement/GetAppraisalElementEmployees?{q}&positions=P1&sections=S1")).Single(e => (bool)e["isSelected"])["employeeName"]);

        // The update sends no links. The search then filters by this test's own category, so
        // Single holds even though other tests add elements.
        await _api.Put($"api/AppraisalElement/{id}", Element("Sales value", category, 1, id: id));
        var search = new { PagingRequest = new { PageNumber = 1, PageSize = 50 }, SrchAppraisalCategoryCode = category, UserEmployees = new int[0], UserCode = 1 };
        Assert.Equal("Sales value", (string)(await _api.Post("api/AppraisalElement/GetAppraisalElementesSearch", search))["items"].Single()["name"]);

        await _api.Delete($"api/AppraisalElement/{id}");
        await _api.Get($"api/AppraisalElement/{id}", HttpStatusCode.NoContent);
    }

    [Fact]
    public async Task AnAttendancePointSetupIsCreatedReadUpdatedAndDeleted()
    {
        // Penalty 3 is seeded, not posted. The stored setup is still expected to list it, and
        // GetPointPenalties to list it alone.
        await Seed("INSERT OR IGNORE INTO PenaltiesList (PenaltyCode, CreatedBy, CreationDate, IsAttachmentMandatory, ShowInRequest) VALUES (3, 1, '2026-01-01', 0, 0)");
        var id = (int)(await _api.Post("api/AttendancePointSetup", new
        {
            Name = "Points", Arabic_Name = "نقاط", IsActive = true,
            AttendancePointVacations = new[] { new { VacationTypeId = 1, Points = 2 } },
            AttendancePointLateList = new[] { new { MinuteFrom = 1, MinuteTo = 10, Points = 1 }, new { MinuteFrom = 11, MinuteTo = 30, Points = 2 } },
        }))["attendancePointSetupCode"];

        var stored = await _api.Get($"api/AttendancePointSetup/{id}");
        Assert.Equal(2, stored["attendancePointLateList"].Count());
        Assert.Equal(1, (int)stored["attendancePointVacations"].Single()["vacationTypeId"]);
        Assert.Equal(3, (int)stored["attendancePointPenalties"].Single()["penaltyCode"]);
        Assert.Equal(3, (int)(await _api.Get("api/AttendancePointSetup/GetPointPenalties")).Single()["penaltyCode"]);
        // An update without AttendancePointVacations leaves the setup with none, so a child list
        // is replaced by what is sent.
        await _api.Put($"api/AttendancePointSetup/{id}", new { AttendancePointSetupCode = id, Name = "Attendance", Arabic_Name = "حضور", IsActive = true });
        Assert.Empty((await _api.Get($"api/AttendancePointSetup/{id}"))["attendancePointVacations"]);
        Assert.Contains((await _api.Post("api/AttendancePointSetup/GetAttendancePointSetupSearch", Page))["items"], a => (string)a["name"] == "Attendance");

        // Deletion is checked through the search, where the code must no longer appear.
        await _api.Delete($"api/AttendancePointSetup/{id}");
        Assert.DoesNotContain((await _api.Post("api/AttendancePointSetup/GetAttendancePointSetupSearch", Page))["items"], a => (int)a["attendancePointSetupCode"] == id);
    }

    [Fact]
    public async Task ACurveLevelIsCreatedReadUpdatedAndDeleted()
    {
        // Minimum 1, maximum 60 percent, at most 70 percent of employees.
        var id = await Level("Good", 1, 60, 70);

        Assert.Equal("Good", (string)(await _api.Get($"api/CurveLevel/{id}"))["name"]);
        // The update sends every field again, with a new name and symbol.
        await _api.Put($"api/CurveLevel/{id}", new { AppraisallevelCode = id, Name = "Fair", Arabic_Name = "مقبول", Symbol = "F", MinValuePercentage = 1, MaxValuePercentage = 60, MaxEmployeePercentage = 70 });
        Assert.Contains(await _api.Get("api/CurveLevel"), l => (string)l["name"] == "Fair");
        Assert.Contains((await _api.Post("api/CurveLevel/GetCurveLevelesSearch", Page))["items"], l => (string)l["symbol"] == "F");

        await _api.Delete($"api/CurveLevel/{id}");
        await _api.Get($"api/CurveLevel/{id}", HttpStatusCode.NoContent);
    }

    [Fact]
    public async Task ACurveIsCreatedOverItsLevelsReadUpdatedAndDeleted()
    {
        // Low covers 0 to 50 and High 50 to 100, and their employee shares of 40 and 60 add up to
        // 100, which the curve rules accept.
        var low = await Level("Low", 0, 50, 40);
        var high = await Level("High", 50, 100, 60);
        var levels = new[] { new { AppraisallevelCode = low }, new { AppraisallevelCode = high } };
        var id = (int)(await _api.Post("api/Curve", new { Name = "Normal", Arabic_Name = "طبيعي", Curvedlevels = levels }))["curveCode"];

        Assert.Equal("Normal", (string)(await _api.Get($"api/Curve/{id}"))["name"]);
        // The levels come back in the order they were given.
        Assert.Equal(new[] { "Low", "High" }, (await _api.Get($"api/Curve/GetCurvedlevels?curveCode={id}")).Select(l => (string)l["name"]));
        // The update repeats both levels with the curve's code; GetAllCurve still lists two, so
        // they are not duplicated.
        await _api.Put($"api/Curve/{id}", new { CurveCode = id, Name = "Bell", Arabic_Name = "جرس", Curvedlevels = new[] { new { CurveCode = id, AppraisallevelCode = low }, new { CurveCode = id, AppraisallevelCode = high } } });
        Assert.Contains((await _api.Post("api/Curve/GetCurvesSearch", Page))["items"], c => (string)c["name"] == "Bell");
        Assert.Equal(2, (await _api.Get("api/Curve/GetAllCurve")).Single(c => (int)c["curveCode"] == id)["curvedlevels"].Count());

        await _api.Delete($"api/Curve/{id}");
        await _api.Get($"api/Curve/{id}", HttpStatusCode.NoContent);
    }

    [Fact]
    public async Task ADepartmentsAppraisalElementsAreSavedAndListed()
    {
        await SeedOrganisation();
        var category = await Category("Department category");
        // The element is limited to section S1 and position P1, the pair the key below asks about.
        var element = (int)(await _api.Post("api/AppraisalElement", Element("Calls", category, 1, new { ForAllCompany = false,
            AppraisalElementSections = new[] { new { SectionCode = "S1" } }, AppraisalElementPositions = new[] { new { PositionCode = "P1" } } })))["appraisalElementCode"];
        var key = new { DepartmentCode = "D1", SectionCode = "S1", PositionCode = "P1", AppraisalCategoryCode = category, EvaluationTypeCode = 1, EvaluationPeriodCode = 1, ElementTypeCode = 1 };

        // Before any save, the element is listed for the key but not selected.
        Assert.False((bool)(await _api.Post("api/DepartmentAppraisalElement/GetDepartmentAppraisalElements", key)).Single()["isSelected"]);
        var body = JObject.FromObject(key);
        body["DepartmentAppraisalElementDetails"] = JArray.FromObject(new[] { new { AppraisalElementCode = element, TargetValue = 15, ElementTypeCode = 1 } });
        await _api.Post("api/DepartmentAppraisalElement", body);
        var saved = (await _api.Post("api/DepartmentAppraisalElement/GetDepartmentAppraisalElements", key)).Single();
        // Sending the saved row's departmentAppraisalElementCode with target 25 updates that row,
        // so the later listing still has a single row, now at 25.
        body["DepartmentAppraisalElementDetails"] = JArray.FromObject(new[] { new { AppraisalElementCode = element, TargetValue = 25, ElementTypeCode = 1, DepartmentAppraisalElementCode = (int)saved["departmentAppraisalElementCode"] } });
        await _api.Post("api/DepartmentAppraisalElement", body);

        var listed = (await _api.Post("api/DepartmentAppraisalElement/GetDepartmentAppraisalElements", key)).Single();
        Assert.Equal((true, 25), ((bool)listed["isSelected"], (int)listed["targetValue"]));
        // The positions search takes a list of category codes instead of a single one.
        var search = new { key.DepartmentCode, key.SectionCode, key.PositionCode, key.EvaluationTypeCode, key.EvaluationPeriodCode, key.ElementTypeCode, appraisalCategoryCodesList = new[] { category } };
        Assert.Equal(("Calls", 25), ((string, int))(await _api.Post("api/DepartmentAppraisalElement/GetPositionsAppraisalElements", search)).Select(e => ((string)e["appraisalElementName"], (int)e["targetValue"])).Single());
    }

    [Fact]
    public async Task ADepartmentEvaluationIsCreatedReadAndUpdated()
    {
        var category = await Category("Evaluation category");
        var type = await EvaluationType(category);
        // Codes D9, S9 and V9 are used only here, so the search below and the employee evaluation
        // seeded next belong to this test alone.
        var body = new { DepartmentCode = "D9", EvaluationTypeCode = type, EvaluationPeriodCode = 1, SectionCode = "S9", DepartmentEvaluationCategories = new[] { new { AppraisalCategoryCode = category, Percentage = 100.0 } } };
        // An employee evaluation of employee 101 for the same type, period and department, with
        // the category at target 100.
        var evaluation = Convert.ToInt32(await Seed($@"INSERT INTO EmployeeEvaluation (EmployeeCode, EvaluationTypeCode, EvaluationPeriodCode, DepartmentCode, SectionCode, DivisionCode, BlockEvaluate, NotEvaluated,
            CreatedBy, CreationDate, CreationDateHijri) VALUES (101, {type}, 1, 'D9', 'S9', 'V9', 0, 0, 1, '2026-01-01', '1447/07/12'); SELECT last_insert_rowid();"));
        await Seed($"INSERT INTO EmployeeEvaluationCategory (EmployeeEvaluationCode, AppraisalCategoryCode, TargetPercentage) VALUES ({evaluation}, {category}, 100)");
        var id = (int)(await _api.Post("api/DepartmentEvaluation", body))["departmentEvaluationCode"];

        Assert.Equal(100, (double)(await _api.Get($"api/DepartmentEvaluation/{id}"))["departmentEvaluationCategories"].Single()["percentage"]);
        await _api.Put($"api/DepartmentEvaluation/{id}", new { DepartmentEvaluationCode = id, body.DepartmentCode, body.EvaluationTypeCode, body.EvaluationPeriodCode, body.SectionCode,
            DepartmentEvaluationCategories = new[] { new { DepartmentEvaluationCode = id, AppraisalCategoryCode = category, Percentage = 80.0 } } });

        var found = await _api.Post("api/DepartmentEvaluation/GetDepartmentEvaluationType", new { SrchDepartmentCode = "D9", SrchEvaluationTypeCode = type });
        Assert.Equal((id, 80.0), ((int)found["departmentEvaluationCode"], (double)found["departmentEvaluationCategories"].Single()["percentage"]));
        // Updating the department evaluation to 80 is expected to carry into that employee
        // evaluation, whose target goes from 100 to 80.
        Assert.Equal(80.0, Convert.ToDouble(await Seed($"SELECT TargetPercentage FROM EmployeeEvaluationCategory WHERE EmployeeEvaluationCode = {evaluation}")));
    }

    [Fact]
    public async Task ADepartmentRelationshipIsSavedAndReadBySection()
    {
        await SeedOrganisation();
        // D1 is related to D2, with section S1 related to S2.
        await _api.Post("api/DepartmentRelationship", new { DepartmentCode = "D1", RelatedDepartmentCode = "D2", SectionRelationships = new[] { new { SectionCode = "S1", RelatedSectionCode = "S2" } } });

        var sections = await _api.Get("api/DepartmentRelationship/GetByDepartment?locationCode=1&sectionCode=S1&departmentCode=D1&relatedDepartmentCode=D2");
        Assert.Equal(("S2", true), ((string)sections.Single()["relatedSectionCode"], (bool)sections.Single()["isSelected"]));
        Assert.Equal("Support", (string)(await _api.Get("api/DepartmentRelationship/GetRelatedDepartmentLst?departmentCode=D1")).Single()["name"]);

        // Saving the reverse pair, D2 to D1, without sections is expected to leave S2 unselected
        // for S1, while D2 stays listed as related to D1.
        await _api.Post("api/DepartmentRelationship", new { DepartmentCode = "D2", RelatedDepartmentCode = "D1" });
        Assert.False((bool)(await _api.Get("api/DepartmentRelationship/GetByDepartment?locationCode=1&sectionCode=S1&departmentCode=D1&relatedDepartmentCode=D2")).Single()["isSelected"]);
        Assert.Equal("Support", (string)(await _api.Get("api/DepartmentRelationship/GetRelatedDepartmentLst?departmentCode=D1")).Single()["name"]);
    }

    [Fact]
    public async Task AnEvaluationTypesCategoriesAreListed()
    {
        var category = await Category("Typed category");
        var type = await EvaluationType(category);

        // Without isCalculated the row carries the 60 percent set in EvaluationType.
        // isCalculated=false lists the category by name, and true lists nothing for this type.
        Assert.Equal(60, (double)(await _api.Get($"api/EvaluationType/GetEvaluationTypeCategories?evaluationTypeCode={type}")).Single()["percentage"]);
        Assert.Equal("Typed category", (string)(await _api.Get($"api/EvaluationType/GetEvaluationTypeCategories?evaluationTypeCode={type}&isCalculated=false")).Single()["appraisalCategoryName"]);
        Assert.Empty(await _api.Get($"api/EvaluationType/GetEvaluationTypeCategories?evaluationTypeCode={type}&isCalculated=true"));
    }

    [Fact]
    public async Task TheAppraisalLookupsAreListed()
    {
        // Only these two lookups come from tables; element types and evaluation statuses are
        // expected as the fixed codes 1 and 2.
        await Seed("INSERT OR IGNORE INTO CalculationMethod (CalculationMethodCode, Name, Arabic_Name) VALUES (1, 'Attendance', 'حضور'); INSERT OR IGNORE INTO CategoryType (CategoryTypeCode, Name, Arabic_Name) VALUES (7, 'Company', 'شركة')");

        Assert.Contains(await _api.Get("api/Lookup/GetCalculationMethods"), m => (string)m["name"] == "Attendance");
        Assert.Contains(await _api.Get("api/Lookup/GetCategoryTypes"), t => (string)t["name"] == "Company");
        Assert.Equal(new[] { 1, 2 }, (await _api.Get("api/Lookup/GetElementTypes")).Select(t => (int)t["lookupCode"]));
        Assert.Equal(new[] { 1, 2 }, (await _api.Get("api/Lookup/GetEmployeeEvaluationStatus")).Select(t => (int)t["lookupCode"]));
    }

    [Fact]
    public async Task APromotionStatusIsCreatedReadUpdatedAndDeleted()
    {
        var id = (int)(await _api.Post("api/PromotionStatus", new { Name = "Promoted", Arabic_Name = "مرقى" }))["promotionStatusCode"];

        Assert.Equal("Promoted", (string)(await _api.Get($"api/PromotionStatus/{id}"))["name"]);
        await _api.Put($"api/PromotionStatus/{id}", new { PromotionStatusCode = id, Name = "Held", Arabic_Name = "معلق" });
        Assert.Contains((await _api.Post("api/PromotionStatus/GetPromotionStatusesSearch", Page))["items"], p => (string)p["name"] == "Held");
        Assert.Contains(await _api.Get("api/PromotionStatus/GetAllPromotionStatus"), p => (int)p["promotionStatusCode"] == id);

        await _api.Delete($"api/PromotionStatus/{id}");
        await _api.Get($"api/PromotionStatus/{id}", HttpStatusCode.NoContent);
    }

    /// <summary>
    /// The program answers a refused save or delete with 500 and a body whose title holds the
    /// message.
    /// </summary>
    private async Task Refused(HttpMethod method, string url, object body, string message) =>
        Assert.Contains(message, (string)(await _api.Send(method, url, body, HttpStatusCode.InternalServerError))["title"]);

    [Fact]
    public async Task AnAppraisalElementBreakingItsCategorysLimitsIsRefusedAndAUsedCategoryIsKept()
    {
        // Limited allows one element, and each element's target must be at least 5.
        var limited = await Category("Limited", new { MaxElementsCount = 1, MinTargetValueElement = 5.0 });
        var first = (int)(await _api.Post("api/AppraisalElement", Element("First", limited, 1, new { IsElementForManager = true })))["appraisalElementCode"];

        // Sort number 1 is already taken by First in this category.
        await Refused(HttpMethod.Post, "api/AppraisalElement", Element("Same sort", limited, 1), "The sort number already exists in appraisal category 'Limited'");
        // A second element for managers would go over MaxElementsCount 1.
        await Refused(HttpMethod.Post, "api/AppraisalElement", Element("Second", limited, 2, new { IsElementForManager = true }), "The maximum of the minimum element count");
        // Saving First again with its own sort number passes, so an element is not counted against
        // itself.
        await _api.Put($"api/AppraisalElement/{first}", Element("First", limited, 1, new { IsElementForManager = true }, first));
        var other = await Category("Targeted", new { MinTargetValueElement = 5.0 });
        // Target 3 is below the category's minimum of 5. The refused element is not saved, so it
        // adds no weight in the next step.
        await Refused(HttpMethod.Post, "api/AppraisalElement", Element("Low", other, 1, new { IsElementForManager = true, TargetValue = 3 }), "cannot be less than the appraisal category's element target value (5)");

        // With weighting on and 40 per element, two elements total 80 and pass, while a third
        // would make 120 and is refused. REPLACE overwrites any row left by an earlier seed. The
        // finally removes the row so the fixture's other tests run without weighting.
        await Seed("INSERT OR REPLACE INTO ConfigParameter (ConfigKey, ConfigValue, ConfigCategoryCode, ConfigType, IsVisible, OrderNo) VALUES ('APPrCalcEvaluationByWeightElements', 'True', 1, 1, 1, 1)");
        try
        {
            await _api.Post("api/AppraisalElement", Element("Weighted", other, 1));
            await _api.Post("api/AppraisalElement", Element("Also weighted", other, 2));
            await Refused(HttpMethod.Post, "api/AppraisalElement", Element("Heavy", other, 3), "The total element weight must be 100% in appraisal category 'Targeted'");
        }
        finally { await Seed("DELETE FROM ConfigParameter WHERE ConfigKey = 'APPrCalcEvaluationByWeightElements'"); }

        // The delete answers OK, yet Limited, still used by First, and First itself are both
        // readable afterwards.
        await _api.Delete($"api/AppraisalCategory/{limited}");
        Assert.Equal("Limited", (string)(await _api.Get($"api/AppraisalCategory/{limited}"))["name"]);
        Assert.Equal(first, (int)(await _api.Get($"api/AppraisalElement/{first}"))["appraisalElementCode"]);
    }

    [Fact]
    public async Task ACurveMustCoverOneToHundredOnceForAllEmployeesAndKeepsItsLevels()
    {
        var curve = (int[] levels) => new { Name = "Curve", Arabic_Name = "منحنى", Curvedlevels = levels.Select(l => new { AppraisallevelCode = l }) };
        // Half covers 0 to 50 for 40 percent of employees; each refused curve pairs it with one
        // new level.
        var half = await Level("Half", 0, 50, 40);

        // 40 to 100 overlaps Half's 40 to 50.
        await Refused(HttpMethod.Post, "api/Curve", curve(new[] { half, await Level("Overlap", 40, 100, 60) }), "Percentages must not overlap!");
        // 60 to 100 leaves 50 to 60 uncovered.
        await Refused(HttpMethod.Post, "api/Curve", curve(new[] { half, await Level("Gap", 60, 100, 60) }), "All category upper and lower range percentages must be from 1 to 100!");
        // The ranges fit, but 40 plus 40 percent of employees falls short of 100.
        await Refused(HttpMethod.Post, "api/Curve", curve(new[] { half, await Level("Few", 50, 100, 40) }), "Make sure the maximum employee percentage is 100!");

        // 50 to 100 with 60 percent completes both the range and the employee share, so this curve
        // is saved and Half is now in use.
        await _api.Post("api/Curve", curve(new[] { half, await Level("Rest", 50, 100, 60) }));
        // The levels made for the refused curves stay behind as plain levels; only Half is held by
        // a saved curve.
        await Refused(HttpMethod.Delete, $"api/CurveLevel/{half}", null, "Levels related to a curve cannot be deleted.");
        Assert.Equal("Half", (string)(await _api.Get($"api/CurveLevel/{half}"))["name"]);
    }

    [Fact]
    public async Task AnAttendancePointSetupWithOverlapsOrRepeatsIsRefusedAndOneInUseIsKept()
    {
        // Minutes 5 to 10 fall in both ranges.
        var late = new[] { new { MinuteFrom = 1, MinuteTo = 10, Points = 1 }, new { MinuteFrom = 5, MinuteTo = 20, Points = 2 } };
        await Refused(HttpMethod.Post, "api/AttendancePointSetup", new { Name = "Late", Arabic_Name = "تأخير", AttendancePointLateList = late }, "Overlapping minutes are not allowed in the late field.");
        // Vacation type 4 appears twice; the test expects this message for the repeat.
        var vacations = new[] { new { VacationTypeId = 4, Points = 1 }, new { VacationTypeId = 4, Points = 2 } };
        await Refused(HttpMethod.Post, "api/AttendancePointSetup", new { Name = "Leave", Arabic_Name = "إجازة", AttendancePointVacations = vacations }, "Select the vacation type when a value is given.");

        // A setup with no lists, put in use by pointing an evaluation type's category row at it in
        // SQL.
        var id = (int)(await _api.Post("api/AttendancePointSetup", new { Name = "Used", Arabic_Name = "مستخدم", IsActive = true }))["attendancePointSetupCode"];
        var type = await EvaluationType(await Category("Attendance category"));
        await Seed($"UPDATE EvaluationTypeCategory SET AttendancePointSetupCode = {id} WHERE EvaluationTypeCode = {type}");
        await Refused(HttpMethod.Delete, $"api/AttendancePointSetup/{id}", null, "The points system cannot be deleted while it is used in an evaluation.");
        Assert.Equal("Used", (string)(await _api.Get($"api/AttendancePointSetup/{id}"))["name"]);
    }

    [Fact]
    public async Task DepartmentAppraisalElementsBelowTheCategorysKpiMinimumAreRefused()
    {
        // A category with MinPerformanceIndicatorElements 50, against a body with KpiElementsCount
        // 4 and a single detail line, is the case expected to be refused.
        var category = await Category("Minimum", new { MinPerformanceIndicatorElements = 50.0 });
        var body = new { DepartmentCode = "D1", SectionCode = "S1", PositionCode = "P1", AppraisalCategoryCode = category, EvaluationTypeCode = 1, EvaluationPeriodCode = 1, KpiElementsCount = 4,
            DepartmentAppraisalElementDetails = new[] { new { AppraisalElementCode = 1, ElementTypeCode = 1 } } };

        await Refused(HttpMethod.Post, "api/DepartmentAppraisalElement", body, "The number of KPI elements entered is less than the minimum for the appraisal category.");
    }
}
