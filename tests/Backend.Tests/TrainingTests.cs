using System.Net;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Backend.Tests;

// The ERP front end names the branch in every request; the branch's row says which folder under ErpPhysicalPath holds its files.
public class TrainingApi : AdditionalHRApi
{
    protected override void ConfigureClient(HttpClient client)
    {
        base.ConfigureClient(client);
        client.DefaultRequestHeaders.Add("BranchId", "1");
    }
}

public class TrainingTests : IClassFixture<TrainingApi>
{
    private readonly TrainingApi _api;
    private static readonly object Paging = new { PageNumber = 1, PageSize = 10 };

    public TrainingTests(TrainingApi api) => _api = api;

    [Fact]
    public async Task ACourseIsPlannedRegisteredAttendedAndGraded()
    {
        await SeedErp();

        // Set-up: an academic year, a category, an external trainer and an employee made internal trainer.
        var yearCode = (int)(await _api.Post("api/AcademicYear", new { Name = "2027", Arabic_Name = "٢٠٢٧", IsActive = false }))["academicYearCode"];
        await _api.Put($"api/AcademicYear/{yearCode}", new { Name = "2027/28", Arabic_Name = "٢٠٢٧", IsActive = true });
        Assert.Equal("2027/28", (string)(await _api.Get($"api/AcademicYear/{yearCode}"))["name"]);
        Assert.Contains(await _api.Get("api/AcademicYear/GetList"), y => (int)y["academicYearCode"] == yearCode);
        Assert.Equal(yearCode, (int)(await _api.Post("api/AcademicYear/GetAcademicYearsSearch", new { IsQuickSearch = true, SrchQuickSearch = "28", PagingRequest = Paging }))["items"].Single()["academicYearCode"]);

        var categoryCode = (int)(await _api.Post("api/CourseCategory", new { Name = "Software", Arabic_Name = "برمجيات" }))["courseCategoryCode"];
        Assert.Equal("Software", (string)(await _api.Get($"api/CourseCategory/{categoryCode}"))["name"]);

        var trainerCode = (int)(await _api.Post("api/Trainer", new { Name = "Sara", Arabic_Name = "سارة" }))["trainerCode"];
        Assert.Equal("Sara", (string)(await _api.Post("api/Trainer/GetTrainersSearch", new { SrchQuickSearch = "Sa", PagingRequest = Paging }))["items"].Single()["name"]);
        await _api.Post("api/Trainer/SetEmployeeAsInternalTrainer", new { EmployeeCode = 1, Status = true });
        Assert.Equal(1, (int)(await _api.Get("api/Trainer/GetInternalTrainers")).Single()["employeeCode"]);

        // A course in the category and year, with an outline and a media file that lands in the course's folder.
        var courseCode = (int)(await _api.Post("api/Course", new { Name = "C# basics", Arabic_Name = "سي شارب", CourseCategoryCode = categoryCode, AcademicYearCode = yearCode, CourseLevel = 1, CourseOutLines = new[] { new { Name = "Types", Arabic_Name = "الأنواع" } } }))["courseCode"];
        var course = await _api.Get($"api/Course/GetById?id={courseCode}");
        Assert.Equal(("C# basics", "Types"), ((string)course["name"], (string)course["courseOutLines"].Single()["name"]));
        Assert.Equal(courseCode, (int)(await _api.Get($"api/Course/GetList?courseCategoryCode={categoryCode}")).Single()["courseCode"]);
        Assert.Equal("2027/28", (string)(await _api.Post("api/Course/GetCoursesSearch", new { CourseCategoryCode = categoryCode, PagingRequest = Paging }))["items"].Single()["academicYear"]["name"]);

        var media = await _api.Post("api/CourseMedia", new { CourseCode = courseCode, Title = "Slides", FileName = "slides.pdf", Content = new byte[] { 1, 2, 3 } });
        var courseFolder = Path.Combine(_api.Folder, "Files", "_DC", "Main", "Training", courseCode.ToString("0000000"));
        Assert.Equal(new byte[] { 1, 2, 3 }, File.ReadAllBytes(Path.Combine(courseFolder, (string)media["fileName"])));
        var mediaRead = await _api.Get($"api/CourseMedia/GetById?id={media["courseMediaCode"]}");
        Assert.Equal(("AQID", true), ((string)mediaRead["content"], ((string)mediaRead["link"]).EndsWith($"/{courseCode:0000000}/{media["fileName"]}")));
        Assert.Equal("Slides", (string)(await _api.Post("api/CourseMedia/GetCourseMediasSearch", new { CourseCode = courseCode, PagingRequest = Paging }))["items"].Single()["title"]);

        // A plan of the course, published, with a session and its own media.
        Assert.Equal("English", (string)(await _api.Get("api/CommonList/GetLanguages")).Single()["name"]);
        var plan = Plan(courseCode, trainerCode, capacity: 1, waitingList: 2);
        plan["CoursePlanNumber"] = (int)await _api.Get("api/CoursePlan/GetNextCoursePlanNumber");
        var planCode = (int)(await _api.Post("api/CoursePlan", plan))["coursePlanCode"];
        plan["CoursePlanCode"] = planCode;
        plan["Status"] = 1;
        await _api.Post("api/CoursePlan/ChangeCoursePlanStatus", plan);
        var storedPlan = await _api.Get($"api/CoursePlan/GetById?id={planCode}");
        Assert.Equal((1, (int)plan["CoursePlanNumber"], "Sara", "Ali"), ((int)storedPlan["status"], (int)storedPlan["coursePlanNumber"], (string)storedPlan["externalTrainer"]["name"], (string)storedPlan["internalTrainer"]["name"]));
        Assert.Equal(planCode, (int)(await _api.Post("api/CoursePlan/GetPagedCoursePlansSearch", new { CourseCode = courseCode, Status = 1, PagingRequest = Paging }))["items"].Single()["coursePlanCode"]);
        Assert.Equal(planCode, (int)(await _api.Get($"api/CoursePlan/GetList/{courseCode}")).Single()["coursePlanCode"]);
        Assert.Equal(1, (int)await _api.Get("api/CoursePlan/GetCoursePlanAllowedToRegisterEmployeesCount?employeeCode=2"));

        var sessionCode = (int)(await _api.Post("api/CoursePlanSession", new { CoursePlanCode = planCode, SessionDate = DateTime.Today.AddDays(30), FromTime = "09:00:00", ToTime = "11:00:00" }))["coursePlanSessionCode"];
        Assert.Equal("09:00:00", (string)(await _api.Get($"api/CoursePlanSession/{sessionCode}"))["fromTime"]);

        var planMedia = await _api.Post("api/CoursePlanMedia", new { CoursePlanCode = planCode, Title = "Handout", FileName = "handout.txt", Content = new byte[] { 9 } });
        Assert.True(File.Exists(Path.Combine(courseFolder, (string)planMedia["fileName"])));
        Assert.Equal("CQ==", (string)(await _api.Get($"api/CoursePlanMedia/GetById?id={planMedia["coursePlanMediaCode"]}"))["content"]);
        Assert.Equal("Handout", (string)(await _api.Post("api/CoursePlanMedia/GetCoursePlanMediasSearch", new { CoursePlanCode = planCode, PagingRequest = Paging }))["items"].Single()["title"]);

        // Employees register: the first fills the capacity, the second waits; the first gets an attendance line and a degree line.
        Assert.Equal(new[] { 1, 2 }, (await _api.Get($"api/CoursePlanRegistration/GetCoursePlanAllowedToRegisterEmployees?coursePlanCode={planCode}&managerUserCode=1")).Select(e => (int)e["employeeCode"]));
        Assert.Equal(planCode, (int)(await _api.Post("api/CoursePlanRegistration/GetCoursePlanRegistrationsSearch", new { EmployeeCode = 1, PagingRequest = Paging }))["items"].Single()["coursePlanCode"]);
        var first = await _api.Post("api/CoursePlanRegistration", new { CoursePlanCode = planCode, EmployeeCode = 1 });
        var second = await _api.Post("api/CoursePlanRegistration", new { CoursePlanCode = planCode, EmployeeCode = 2 });
        Assert.Equal((1, 0), ((int)first["registrationStatus"], (int)second["registrationStatus"]));
        Assert.Equal(0, (int)(await _api.Get($"api/CoursePlanRegistration/{second["coursePlanRegistrationCode"]}"))["registrationStatus"]);
        Assert.Equal(1, (int)(await _api.Get($"api/CoursePlanRegistration/GetCoursePlanRegistrationByEmployeeCode?coursePlanCode={planCode}&employeeCode=1"))["registrationStatus"]);
        Assert.Equal(new[] { 1, 2 }, (await _api.Get($"api/CoursePlanRegistration/GetByCoursePlan?coursePlanCode={planCode}")).Select(r => (int)r["employeeCode"]));
        var statistics = await _api.Get($"api/CoursePlanRegistration/GetCoursePlanRegistrationStatistics?coursePlanCode={planCode}");
        Assert.Equal((1, 1), ((int)statistics["countRegistrationBasic"], (int)statistics["countRegistrationWaitingList"]));

        var attendance = (JObject)(await _api.Post("api/CoursePlanSessionAttendance/GetCoursePlanSessionAttendancesSearch", new { CoursePlanCode = planCode })).Single();
        Assert.Equal((1, 0), ((int)attendance["employeeCode"], (int)attendance["status"]));
        attendance["status"] = 1;
        await _api.Post("api/CoursePlanSessionAttendance", new[] { attendance });
        Assert.Equal(1, (int)(await _api.Get($"api/CoursePlanSessionAttendance/{attendance["coursePlanSessionAttendanceCode"]}"))["status"]);

        var degree = (JObject)(await _api.Post("api/CoursePlanEmployeeDegree/GetCoursePlanEmployeeDegreesSearch", new { CoursePlanCode = planCode })).Single();
        degree["degree"] = 85;
        await _api.Post("api/CoursePlanEmployeeDegree", new[] { degree });
        Assert.Equal(85, (double)(await _api.Get($"api/CoursePlanEmployeeDegree/{degree["coursePlanEmployeeDegreeCode"]}"))["degree"]);

        // The course its position requires shows for both employees until a plan for them is made.
        Seed("AdditionalHR", $"INSERT INTO Rec_PositionCourses (PositionCode, CourseCode) VALUES ('P1', {courseCode})");
        var required = await _api.Post("api/RequiredPositionCourses/GetRequiredPositionCourses", new { CourseCode = courseCode });
        Assert.Equal(new[] { "1-Ali", "2-Mona" }, required.Select(r => (string)r["employeeName"]));
        Assert.Equal(new[] { 1, 2 }, (await _api.Get($"api/RequiredPositionCourses/GetEmployeeDataByCourseCode?courseCode={courseCode}"))["employeeCodes"].Select(c => (int)c));
    }

    private static JObject Plan(int courseCode, int trainerCode, int capacity, int waitingList, int startsInDays = 30) => JObject.FromObject(new
    {
        CourseCode = courseCode, LanguageCode = 1, CoursePlanNumber = 1, CoursePlanContents = "Basics", CoursePlanRequirments = "None",
        Location = "Hall A", LocationAddress = "Main street", LocationMapLink = "map", FromDate = DateTime.Today.AddDays(startsInDays),
        ToDate = DateTime.Today.AddDays(startsInDays + 5), DaysCount = 5, MinimumAttendanceDaysCount = 3, ExternalTrainerCode = trainerCode,
        InternalTrainerCode = 1, Capacity = capacity, CapacityWaitingList = waitingList, IsHasDegrees = true, MaxDegree = 100, SuccessDegree = 50,
        PublishBeforeStartDaysCount = 5, RegisterBeforeStartDaysCount = 5, IsForAllCompany = true,
    });

    // The ERP's data that no training job creates: the branch, a language, two active employees in one position, the user of
    // employee 1 who manages both, and the mail templates of the plan and registration mails.
    private async Task SeedErp()
    {
        await _api.Get("api/CommonList/GetCoursePlanStatus");
        Seed("DALTATO.ERP_Client", "INSERT OR IGNORE INTO Branches (BranchId, Name, DCenterFolderName) VALUES (1, 'Main', 'Main')");
        Seed("AdditionalHR", @"INSERT OR IGNORE INTO Languages (LanguageCode, Name, Arabic_Name) VALUES (1, 'English', 'انجليزي');
            INSERT OR IGNORE INTO HRStatus (HRStatusCode, Name, HRActive, IsTerminated) VALUES (1, 'Active', 1, 0);
            INSERT OR IGNORE INTO Positions (PositionCode, Name, Arabic_Name, Closed) VALUES ('P1', 'Developer', 'مطور', 0);
            INSERT OR IGNORE INTO Employees (EmployeeCode, Name, Arabic_Name, EMail, Active, HRStatusCode, PositionCode, LocationCode, IsInternalTrainer, BirthDate, ResignationDate)
                VALUES (1, 'Ali', 'علي', 'ali@example.com', 1, 1, 'P1', NULL, 0, '1990-01-01', NULL), (2, 'Mona', 'منى', 'mona@example.com', 1, 1, 'P1', NULL, 0, '1991-01-01', NULL);
            INSERT OR IGNORE INTO SecurityUser (SecurityUserCode, Name, Arabic_Name, EmployeeCode, IsActive, IsAdmin, IsEditable, RecieveEmailNotifications, RecruitResponsibleInterview, SecurityGroupCode, SecurityLevel)
                VALUES (1, 'ali', 'علي', 1, 1, 1, 1, 1, 0, 1, 1), (2, 'mona', 'منى', 2, 1, 0, 1, 1, 0, 1, 1);
            INSERT OR IGNORE INTO SecurityUserEmployee (SecurityUserCode, EmployeeCode) VALUES (1, 1), (1, 2);
            INSERT OR IGNORE INTO EmailTemplate (EmailTemplateCode, Name, Arabic_Name, Subject, Body, MessageTemplate, EmailTemplateTypeCode, IsDefault)
                VALUES (1, 'Published', 'نشر', 'Plan published', 'Plan @Model.CoursePlanNumber', '', 372, 1), (2, 'Registered', 'تسجيل', 'Registered', '@Model.RegistrationStatus', '', 373, 1),
                       (3, 'Cancelled', 'إلغاء', 'Cancelled', '@Model.RegistrationStatus', '', 374, 1), (4, 'Status', 'حالة', 'Status', '@Model.RegistrationStatus', '', 379, 1);");
    }

    private void Seed(string database, string sql)
    {
        using var connection = new Microsoft.Data.Sqlite.SqliteConnection($"Data Source={Path.Combine(_api.Folder, database + ".db")};Foreign Keys=False");
        connection.Open();
        using var command = connection.CreateCommand();
        command.CommandText = sql;
        command.ExecuteNonQuery();
    }
}
