/*
 * End-to-end tests drive the training endpoints over HTTP and check the JSON replies, the SQL rows
 * and the files written to disk. Each test first seeds the shared ERP tables with SeedErp. It then
 * builds the chain from category, trainer and course to a plan, and from there to sessions, media,
 * registrations, attendance and degrees, reusing the codes each POST returns. The Plan helper
 * gives every test the same plan body as a JObject, which a test changes key by key before
 * posting. The mail test seeds the same data against a mail-capable fixture and reads the mail
 * files that publishing writes.
 */
using System.Net;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Backend.Tests;

/// <summary>
/// Hides the base helpers with new so that each call made through a TrainingApi reference sends
/// user code 5. A call made through a BranchApi-typed reference still reaches the base methods.
/// </summary>
public class TrainingApi : BranchApi
{
    // The signed-in user is Ali's user 5, whose code is not his employee code 1.
    public new Task<JToken> Get(string url, HttpStatusCode expected = HttpStatusCode.OK) => Send(HttpMethod.Get, url, null, expected, 5);
    public new Task<JToken> Post(string url, object body, HttpStatusCode expected = HttpStatusCode.OK) => Send(HttpMethod.Post, url, body, expected, 5);
    public new Task<JToken> Put(string url, object body, HttpStatusCode expected = HttpStatusCode.OK) => Send(HttpMethod.Put, url, body, expected, 5);
    public new Task<JToken> Delete(string url, HttpStatusCode expected = HttpStatusCode.OK) => Send(HttpMethod.Delete, url, null, expected, 5);
}

/// <summary>
/// xUnit builds one TrainingApi per test class and shares it among these tests, so records from one
/// test stay visible to the next. That is why the seed uses INSERT OR IGNORE and why each test
/// works from the codes it receives rather than fixed ones.
/// </summary>
public class TrainingTests : IClassFixture<TrainingApi>
{
    private readonly TrainingApi _api;
    private static readonly object Paging = new { PageNumber = 1, PageSize = 10 };

    public TrainingTests(TrainingApi api) => _api = api;

    [Fact]
    public async Task ACourseIsPlannedRegisteredAttendedAndGraded()
    {
        // The seed runs at the start of every test because xUnit does not fix the order of tests
        // within a class.
        await SeedErp(_api);

        // Set-up: an academic year, a category, an external trainer and an employee made internal trainer.
        var yearCode = (int)(await _api.Post("api/AcademicYear", new { Name = "2027", Arabic_Name = "٢٠٢٧", IsActive = false }))["academicYearCode"];
        // The PUT sends the whole record, so it renames the year and also turns IsActive from
        // false to true.
        await _api.Put($"api/AcademicYear/{yearCode}", new { Name = "2027/28", Arabic_Name = "٢٠٢٧", IsActive = true });
        Assert.Equal("2027/28", (string)(await _api.Get($"api/AcademicYear/{yearCode}"))["name"]);
        Assert.Contains(await _api.Get("api/AcademicYear/GetList"), y => (int)y["academicYearCode"] == yearCode);
        // A quick search for "28" matches only the renamed year, so the search must return exactly
        // one item.
        Assert.Equal(yearCode, (int)(await _api.Post("api/AcademicYear/GetAcademicYearsSearch", new { IsQuickSearch = true, SrchQuickSearch = "28", PagingRequest = Paging }))["items"].Single()["academicYearCode"]);

        var categoryCode = (int)(await _api.Post("api/CourseCategory", new { Name = "Software", Arabic_Name = "برمجيات" }))["courseCategoryCode"];
        Assert.Equal("Software", (string)(await _api.Get($"api/CourseCategory/{categoryCode}"))["name"]);

        var trainerCode = (int)(await _api.Post("api/Trainer", new { Name = "Sara", Arabic_Name = "سارة" }))["trainerCode"];
        Assert.Equal("Sara", (string)(await _api.Post("api/Trainer/GetTrainersSearch", new { SrchQuickSearch = "Sa", PagingRequest = Paging }))["items"].Single()["name"]);
        await _api.Post("api/Trainer/SetEmployeeAsInternalTrainer", new { EmployeeCode = 1, Status = true });
        // This posts employee 1 with Status true, which makes it the single internal trainer that
        // the Plan helper later names through InternalTrainerCode 1.
        Assert.Equal(1, (int)(await _api.Get("api/Trainer/GetInternalTrainers")).Single()["employeeCode"]);

        // A course in the category and year, with an outline, a cover photo and a media file that land in the course's folder.
        var courseCode = (int)(await _api.Post("api/Course", new { Name = "C# basics", Arabic_Name = "سي شارب", CourseCategoryCode = categoryCode, AcademicYearCode = yearCode, CourseLevel = 1,
            CoverPhotoFileName = "cover.jpg", CoverPhotoContent = new byte[] { 5 }, CourseOutLines = new[] { new { Name = "Types", Arabic_Name = "الأنواع" } } }))["courseCode"];
        // GetById returns the outline that was posted inside the course body, so outlines are
        // saved together with the course.
        var course = await _api.Get($"api/Course/GetById?id={courseCode}");
        Assert.Equal(("C# basics", "Types"), ((string)course["name"], (string)course["courseOutLines"].Single()["name"]));
        // The format 0000000 pads the code to seven digits, so course 12 gives the folder 0000012.
        // The cover is stored there as 0 plus the uploaded extension, here 0.jpg.
        Assert.EndsWith($"/{courseCode:0000000}/0.jpg", (string)course["coverPhotoFileURL"]);
        Assert.Equal(courseCode, (int)(await _api.Get($"api/Course/GetList?courseCategoryCode={categoryCode}")).Single()["courseCode"]);
        Assert.Equal("2027/28", (string)(await _api.Post("api/Course/GetCoursesSearch", new { CourseCategoryCode = categoryCode, PagingRequest = Paging }))["items"].Single()["academicYear"]["name"]);

        var media = await _api.Post("api/CourseMedia", new { CourseCode = courseCode, Title = "Slides", FileName = "slides.pdf", Content = new byte[] { 1, 2, 3 } });
        // The segment Main comes from DCenterFolderName of branch 1 in the seed, and the last
        // segment is the seven-digit course code.
        var courseFolder = Path.Combine(_api.Folder, "Files", "_DC", "Main", "Training", courseCode.ToString("0000000"));
        Assert.Equal(new byte[] { 1, 2, 3 }, File.ReadAllBytes(Path.Combine(courseFolder, (string)media["fileName"])));
        var mediaRead = await _api.Get($"api/CourseMedia/GetById?id={media["courseMediaCode"]}");
        // The content comes back base64-encoded, so the bytes 1, 2, 3 read as "AQID". The link
        // ends with the course folder and the stored file name, not the uploaded "slides.pdf".
        Assert.Equal(("AQID", true), ((string)mediaRead["content"], ((string)mediaRead["link"]).EndsWith($"/{courseCode:0000000}/{media["fileName"]}")));
        Assert.Equal("Slides", (string)(await _api.Post("api/CourseMedia/GetCourseMediasSearch", new { CourseCode = courseCode, PagingRequest = Paging }))["items"].Single()["title"]);
        await _api.Post("api/CourseMedia", new { CourseCode = courseCode, Title = "Site", Link = "http://site" }); // a link has no file to read
        // The course lists its media in creation order: the file medium first with its content,
        // then the link medium with null content.
        Assert.Equal(new[] { "AQID", null }, (await _api.Get($"api/Course/GetById?id={courseCode}"))["courseMedias"].Select(m => (string)m["content"]));

        // A plan of the course, published, with a session and its own media.
        Assert.Equal("English", (string)(await _api.Get("api/CommonList/GetLanguages")).Single()["name"]);
        // This is the '4' seeded under TRNGMaximumCourseLevel, read back as a number.
        Assert.Equal(4, (int)await _api.Get("api/CommonList/GetMaximumCourseLevel"));
        // Capacity 1 with a waiting list of 2 lets the later registrations show both the basic
        // place and the waiting place.
        var plan = Plan(courseCode, trainerCode, capacity: 1, waitingList: 2);
        // The number from GetNextCoursePlanNumber replaces the default 1 that Plan sets, and the
        // assertion on the stored plan checks that it was kept.
        plan["CoursePlanNumber"] = (int)await _api.Get("api/CoursePlan/GetNextCoursePlanNumber");
        var planCode = (int)(await _api.Post("api/CoursePlan", plan))["coursePlanCode"];
        // ChangeCoursePlanStatus takes the whole plan body, so the plan code must be added to the
        // body and Status set to 1 before the call.
        plan["CoursePlanCode"] = planCode;
        plan["Status"] = 1;
        await _api.Post("api/CoursePlan/ChangeCoursePlanStatus", plan);
        var storedPlan = await _api.Get($"api/CoursePlan/GetById?id={planCode}");
        // Both trainers come back as nested objects: the external one from the trainer table and
        // the internal one from employee 1.
        Assert.Equal((1, (int)plan["CoursePlanNumber"], "Sara", "Ali"), ((int)storedPlan["status"], (int)storedPlan["coursePlanNumber"], (string)storedPlan["externalTrainer"]["name"], (string)storedPlan["internalTrainer"]["name"]));
        Assert.Equal(planCode, (int)(await _api.Post("api/CoursePlan/GetPagedCoursePlansSearch", new { CourseCode = courseCode, Status = 1, PagingRequest = Paging }))["items"].Single()["coursePlanCode"]);
        Assert.Equal(planCode, (int)(await _api.Get($"api/CoursePlan/GetList/{courseCode}")).Single()["coursePlanCode"]);
        // One open plan is counted for employee 2, which the seed puts under user 5.
        Assert.Equal(1, (int)await _api.Get("api/CoursePlan/GetCoursePlanAllowedToRegisterEmployeesCount?employeeCode=2"));

        // The session date matches the plan's FromDate, which Plan puts 30 days ahead by default.
        // Times travel as "HH:mm:ss" strings.
        var sessionCode = (int)(await _api.Post("api/CoursePlanSession", new { CoursePlanCode = planCode, SessionDate = DateTime.Today.AddDays(30), FromTime = "09:00:00", ToTime = "11:00:00" }))["coursePlanSessionCode"];
        Assert.Equal("09:00:00", (string)(await _api.Get($"api/CoursePlanSession/{sessionCode}"))["fromTime"]);

        var planMedia = await _api.Post("api/CoursePlanMedia", new { CoursePlanCode = planCode, Title = "Handout", FileName = "handout.txt", Content = new byte[] { 9 } });
        // Plan media is written to the folder of the plan's course, not to a folder of its own.
        Assert.True(File.Exists(Path.Combine(courseFolder, (string)planMedia["fileName"])));
        // Base64 of the single byte 9 is "CQ==".
        Assert.Equal("CQ==", (string)(await _api.Get($"api/CoursePlanMedia/GetById?id={planMedia["coursePlanMediaCode"]}"))["content"]);
        Assert.Equal("Handout", (string)(await _api.Post("api/CoursePlanMedia/GetCoursePlanMediasSearch", new { CoursePlanCode = planCode, PagingRequest = Paging }))["items"].Single()["title"]);

        // Employees register: the first fills the capacity, the second waits; the first gets an attendance line and a degree line, the second a new degree line.
        Assert.Equal(new[] { 1, 2 }, (await _api.Get($"api/CoursePlanRegistration/GetCoursePlanAllowedToRegisterEmployees?coursePlanCode={planCode}&managerUserCode=5")).Select(e => (int)e["employeeCode"]));
        // The search is made before any registration exists and already returns this plan for
        // employee 1.
        Assert.Equal(planCode, (int)(await _api.Post("api/CoursePlanRegistration/GetCoursePlanRegistrationsSearch", new { EmployeeCode = 1, PagingRequest = Paging }))["items"].Single()["coursePlanCode"]);
        var first = await _api.Post("api/CoursePlanRegistration", new { CoursePlanCode = planCode, EmployeeCode = 1 });
        var second = await _api.Post("api/CoursePlanRegistration", new { CoursePlanCode = planCode, EmployeeCode = 2 });
        // Employee 1 takes the single place and gets status 1. Employee 2 goes onto the waiting
        // list and gets status 0.
        Assert.Equal((1, 0), ((int)first["registrationStatus"], (int)second["registrationStatus"]));
        // SQLite's || joins the body and the recipient's user code. ORDER BY with LIMIT 1 picks
        // the earliest notification for this plan.
        Assert.Equal("Registered|5", _api.Sql("AdditionalHR", $"SELECT Body || '|' || UserCode FROM Notification JOIN NotificationUser USING (NotificationCode) WHERE EntityCode = {planCode} ORDER BY NotificationCode LIMIT 1"));
        Assert.Equal(0, (int)(await _api.Get($"api/CoursePlanRegistration/{second["coursePlanRegistrationCode"]}"))["registrationStatus"]);
        Assert.Equal(1, (int)(await _api.Get($"api/CoursePlanRegistration/GetCoursePlanRegistrationByEmployeeCode?coursePlanCode={planCode}&employeeCode=1"))["registrationStatus"]);
        Assert.Equal(new[] { 1, 2 }, (await _api.Get($"api/CoursePlanRegistration/GetByCoursePlan?coursePlanCode={planCode}")).Select(r => (int)r["employeeCode"]));
        var statistics = await _api.Get($"api/CoursePlanRegistration/GetCoursePlanRegistrationStatistics?coursePlanCode={planCode}");
        // One basic and one waiting registration make the counts (1, 1).
        Assert.Equal((1, 1), ((int)statistics["countRegistrationBasic"], (int)statistics["countRegistrationWaitingList"]));

        // Only employee 1, who holds a place, gets an attendance line for the one session; the
        // waiting employee gets none. The line starts with status 0.
        var attendance = (JObject)(await _api.Post("api/CoursePlanSessionAttendance/GetCoursePlanSessionAttendancesSearch", new { CoursePlanCode = planCode })).Single();
        Assert.Equal((1, 0), ((int)attendance["employeeCode"], (int)attendance["status"]));
        attendance["status"] = 1;
        // The save endpoint takes an array, so the single edited line is wrapped in one.
        await _api.Post("api/CoursePlanSessionAttendance", new[] { attendance });
        Assert.Equal(1, (int)(await _api.Get($"api/CoursePlanSessionAttendance/{attendance["coursePlanSessionAttendanceCode"]}"))["status"]);
        attendance["status"] = 0;
        // PUT takes the same object at the line's own code and sets the status back to 0.
        await _api.Put($"api/CoursePlanSessionAttendance/{attendance["coursePlanSessionAttendanceCode"]}", attendance);
        Assert.Equal(0, (int)(await _api.Get($"api/CoursePlanSessionAttendance/{attendance["coursePlanSessionAttendanceCode"]}"))["status"]);

        // As with attendance, only the registered employee 1 has a degree line at first.
        var degree = (JObject)(await _api.Post("api/CoursePlanEmployeeDegree/GetCoursePlanEmployeeDegreesSearch", new { CoursePlanCode = planCode })).Single();
        degree["degree"] = 85;
        await _api.Post("api/CoursePlanEmployeeDegree", new[] { degree });
        // The degree is read back as a double, so the stored 85 compares as 85.0.
        Assert.Equal(85, (double)(await _api.Get($"api/CoursePlanEmployeeDegree/{degree["coursePlanEmployeeDegreeCode"]}"))["degree"]);
        // A line code of 0 makes the bulk save insert a new line instead of updating one. This
        // adds a degree for the waiting employee 2.
        await _api.Post("api/CoursePlanEmployeeDegree", new[] { new { CoursePlanEmployeeDegreeCode = 0, CoursePlanCode = planCode, EmployeeCode = 2, Degree = 40 } });
        // The audit columns record the signed-in user 5 and today's date. SQLite's date() trims
        // the time so the value matches the yyyy-MM-dd string.
        Assert.Equal($"5|{DateTime.Today:yyyy-MM-dd}", _api.Sql("AdditionalHR", $"SELECT Audit_CreatedBy || '|' || date(Audit_CreationDate) FROM CoursePlanEmployeeDegrees WHERE EmployeeCode = 2 AND CoursePlanCode = {planCode}"));

        // The course is required by both employees' position and was requested by Mona in an approved training request.
        _api.Sql("AdditionalHR", $@"INSERT INTO Rec_PositionCourses (PositionCode, CourseCode) VALUES ('P1', {courseCode});
            INSERT INTO WF_MasterRequests (MasterRequestCode, EmployeeCode, RequestTypeCode, MainType, DepartmentApproval) VALUES (1, 2, 70, 0, 1);
            INSERT INTO WF_TrainingCourseRequest (MasterRequestCode, CourseCode) VALUES (1, {courseCode});");
        // Employees 1 and 2 both hold position P1, which requires the course, and both get source
        // type 1. Employee 2 also has the inserted approved request and gets a second row with
        // source type 2. Names come back as "code-name".
        var required = await _api.Post("api/RequiredPositionCourses/GetRequiredPositionCourses", new { CourseCode = courseCode });
        Assert.Equal(new[] { ("1-Ali", 1), ("2-Mona", 1), ("2-Mona", 2) }, required.Select(r => ((string)r["employeeName"], (int)r["sourceTypeCode"])));
        // The employee codes follow the three rows, so employee 2 appears twice.
        Assert.Equal(new[] { 1, 2, 2 }, (await _api.Get($"api/RequiredPositionCourses/GetEmployeeDataByCourseCode?courseCode={courseCode}"))["employeeCodes"].Select(c => (int)c));
    }


    [Fact]
    public async Task APlanAndItsCourseAreChangedThenRemoved()
    {
        await SeedErp(_api);
        var categoryCode = (int)(await _api.Post("api/CourseCategory", new { Name = "Languages", Arabic_Name = "لغات" }))["courseCategoryCode"];
        await _api.Put($"api/CourseCategory/{categoryCode}", new { Name = "Foreign languages", Arabic_Name = "لغات" });
        // The search may also return categories made by other tests on the shared fixture, hence
        // Contains rather than Single.
        Assert.Contains((await _api.Post("api/CourseCategory/GetCourseCategorysSearch", new { PagingRequest = Paging }))["items"], c => (string)c["name"] == "Foreign languages");
        var trainerCode = (int)(await _api.Post("api/Trainer", new { Name = "Tom", Arabic_Name = "توم" }))["trainerCode"];
        await _api.Put($"api/Trainer/{trainerCode}", new { Name = "Tim", Arabic_Name = "تيم" });
        Assert.Equal("Tim", (string)(await _api.Get($"api/Trainer/{trainerCode}"))["name"]);

        // An edited course keeps its new cover photo in its own folder; a replaced media file leaves no old file behind.
        var courseCode = (int)(await _api.Post("api/Course", new { Name = "French", Arabic_Name = "فرنسي", CourseCategoryCode = categoryCode, CourseLevel = 2 }))["courseCode"];
        // The course is read back as a JObject so that the whole record can be edited and sent
        // back with PUT.
        var course = (JObject)await _api.Get($"api/Course/GetById?id={courseCode}");
        course["name"] = "French A1";
        course["coverPhotoFileName"] = "cover.png";
        // JSON carries byte arrays as base64 strings, so the content is encoded before it is set
        // on the JObject.
        course["coverPhotoContent"] = Convert.ToBase64String(new byte[] { 7 });
        await _api.Put($"api/Course/{courseCode}", course);
        course = (JObject)await _api.Get($"api/Course/GetById?id={courseCode}");
        // The stored cover name is "0.png", whatever the uploaded file was called, and it replaces
        // the earlier name.
        Assert.Equal(("French A1", "0.png"), ((string)course["name"], (string)course["coverPhotoFileName"]));
        Assert.EndsWith($"/{courseCode:0000000}/0.png", (string)course["coverPhotoFileURL"]);
        var mediaCode = (int)(await _api.Post("api/CourseMedia", new { CourseCode = courseCode, Title = "Words", FileName = "words.txt", Content = new byte[] { 1 } }))["courseMediaCode"];
        var replaced = await _api.Put($"api/CourseMedia/{mediaCode}", new { CourseCode = courseCode, Title = "Verbs", FileName = "verbs.txt", Content = new byte[] { 2 } });
        var courseFolder = Path.Combine(_api.Folder, "Files", "_DC", "Main", "Training", courseCode.ToString("0000000"));
        // Only the cover and the replacing media file remain in the folder, so the file from
        // "words.txt" was removed when the media was replaced. Order() sorts the names, and the
        // expected array must match that sorted order.
        Assert.Equal(new[] { "0.png", (string)replaced["fileName"] }, Directory.GetFiles(courseFolder).Select(Path.GetFileName).Order());
        Assert.Equal("Verbs", (string)(await _api.Get("api/CourseMedia")).Single(m => (int)m["courseMediaCode"] == mediaCode)["title"]);

        // A plan that takes the course's media (a new file for its copy leaves the course's file), then is edited with its session, media and an employee's degree.
        var plan = Plan(courseCode, trainerCode, capacity: 2, waitingList: 1);
        // Plan media names an existing course media by its code instead of sending its own
        // content.
        plan["CoursePlanMedias"] = JArray.FromObject(new[] { new { CourseMediaCode = mediaCode, Title = "Verbs" } });
        var planCode = (int)(await _api.Post("api/CoursePlan", plan))["coursePlanCode"];
        plan["Location"] = "Hall B";
        await _api.Put($"api/CoursePlan/{planCode}", plan);
        // GetAllCoursePlansSearch is not paged and returns a plain array, so Single is applied to
        // the reply itself.
        Assert.Equal("Hall B", (string)(await _api.Post("api/CoursePlan/GetAllCoursePlansSearch", new { CourseCode = courseCode, ManagerUserCode = 5 })).Single()["location"]);
        var copy = (await _api.Get("api/CoursePlanMedia/GetList")).Single(m => (int)m["coursePlanCode"] == planCode);
        // The copy made for the plan points to the same stored file as the course media.
        Assert.Equal(replaced["fileName"], copy["fileName"]);
        await _api.Put($"api/CoursePlanMedia/{copy["coursePlanMediaCode"]}", new { CoursePlanCode = planCode, Title = "Verbs 2", FileName = "verbs2.txt", Content = new byte[] { 3 } });
        // After the copy gets a new file, the course media still reads byte 2, "Ag==" in base64,
        // so its file was left in place.
        Assert.Equal("Ag==", (string)(await _api.Get($"api/CourseMedia/GetById?id={mediaCode}"))["content"]);
        var session = new { CoursePlanCode = planCode, SessionDate = DateTime.Today.AddDays(31), FromTime = "09:00:00", ToTime = "10:00:00" };
        var sessionCode = (int)(await _api.Post("api/CoursePlanSession", session))["coursePlanSessionCode"];
        // Anonymous types cannot gain properties through with, so a new object is built that adds
        // the session code and changes FromTime.
        await _api.Put($"api/CoursePlanSession/{sessionCode}", new { CoursePlanSessionCode = sessionCode, session.CoursePlanCode, session.SessionDate, FromTime = "08:00:00", session.ToTime });
        Assert.Equal("08:00:00", (string)(await _api.Get("api/CoursePlanSession/GetList")).Single(s => (int)s["coursePlanSessionCode"] == sessionCode)["fromTime"]);
        var planMediaCode = (int)(await _api.Post("api/CoursePlanMedia", new { CoursePlanCode = planCode, Title = "Map", Link = "http://maps" }))["coursePlanMediaCode"];
        await _api.Put($"api/CoursePlanMedia/{planMediaCode}", new { CoursePlanCode = planCode, Title = "Road map", Link = "http://maps" });
        Assert.Equal("Road map", (string)(await _api.Get($"api/CoursePlanMedia/GetById?id={planMediaCode}"))["title"]);
        // With capacity 2, employee 2 gets a place, and a degree line is created because Plan sets
        // IsHasDegrees.
        var registrationCode = (int)(await _api.Post("api/CoursePlanRegistration", new { CoursePlanCode = planCode, EmployeeCode = 2 }))["coursePlanRegistrationCode"];
        var degree = (JObject)(await _api.Post("api/CoursePlanEmployeeDegree/GetCoursePlanEmployeeDegreesSearch", new { CoursePlanCode = planCode })).Single();
        degree["degree"] = 60;
        await _api.Put($"api/CoursePlanEmployeeDegree/{degree["coursePlanEmployeeDegreeCode"]}", degree);
        Assert.Equal(60, (double)(await _api.Get("api/CoursePlanEmployeeDegree/GetList")).Single(d => (int)d["coursePlanCode"] == planCode)["degree"]);

        // Everything is removed again, children first.
        var attendanceCode = (await _api.Get("api/CoursePlanSessionAttendance/GetList")).Single(a => (int)a["coursePlanSessionCode"] == sessionCode)["coursePlanSessionAttendanceCode"];
        await _api.Delete($"api/CoursePlanSessionAttendance/{attendanceCode}");
        await _api.Delete($"api/CoursePlanEmployeeDegree/{degree["coursePlanEmployeeDegreeCode"]}");
        await _api.Delete($"api/CoursePlanRegistration/{registrationCode}");
        await _api.Delete($"api/CoursePlanMedia/{planMediaCode}");
        await _api.Delete($"api/CoursePlanSession/{sessionCode}");
        await _api.Delete($"api/CoursePlan/{planCode}");
        await _api.Delete($"api/CourseMedia/{mediaCode}");
        await _api.Delete($"api/Course/{courseCode}");
        await _api.Delete($"api/Trainer/{trainerCode}");
        await _api.Delete($"api/CourseCategory/{categoryCode}");
        // Each deleted record now answers GET with status 500 and the title "No data exists".
        foreach (var url in new[] { $"CoursePlanRegistration/{registrationCode}", $"CoursePlanSession/{sessionCode}", $"CoursePlan/GetById?id={planCode}",
                     $"CourseMedia/GetById?id={mediaCode}", $"Course/GetById?id={courseCode}", $"Trainer/{trainerCode}", $"CourseCategory/{categoryCode}" })
            Assert.Equal("No data exists", (string)(await _api.Get($"api/{url}", HttpStatusCode.InternalServerError))["title"]);
    }

    [Fact]
    public async Task RegistrationKeepsToCapacityWaitingListAndDeadlines()
    {
        await SeedErp(_api);
        var categoryCode = (int)(await _api.Post("api/CourseCategory", new { Name = "Safety", Arabic_Name = "سلامة" }))["courseCategoryCode"];
        var courseCode = (int)(await _api.Post("api/Course", new { Name = "First aid", Arabic_Name = "إسعافات", CourseCategoryCode = categoryCode, CourseLevel = 1 }))["courseCode"];
        var trainerCode = (int)(await _api.Post("api/Trainer", new { Name = "Omar", Arabic_Name = "عمر" }))["trainerCode"];
        var plan = Plan(courseCode, trainerCode, capacity: 1, waitingList: 1);
        var planCode = (int)(await _api.Post("api/CoursePlan", plan))["coursePlanCode"];
        // The local function captures planCode and lets each step state the status it expects.
        async Task<JToken> Register(int employeeCode, HttpStatusCode expected = HttpStatusCode.OK) =>
            await _api.Post("api/CoursePlanRegistration", new { CoursePlanCode = planCode, EmployeeCode = employeeCode }, expected);

        // One place and one on the waiting list: the third registration is refused and not kept, also once the waiting list is below its count.
        var first = await Register(1);
        var second = await Register(2);
        // Capacity 1 plus waiting list 1 holds two registrations, so the third is refused with a
        // 500 and the title below.
        Assert.Equal("The course plan is full", (string)(await Register(3, HttpStatusCode.InternalServerError))["title"]);
        Assert.Equal(new[] { 1, 2 }, (await _api.Get($"api/CoursePlanRegistration/GetByCoursePlan?coursePlanCode={planCode}")).Select(r => (int)r["employeeCode"]));
        // An employee with no registration gets registrationStatus -1, not an error.
        Assert.Equal(-1, (int)(await _api.Get($"api/CoursePlanRegistration/GetCoursePlanRegistrationByEmployeeCode?coursePlanCode={planCode}&employeeCode=3"))["registrationStatus"]);
        plan["CapacityWaitingList"] = 0;
        // The plan body still has no CoursePlanCode here; the PUT finds the plan through the code
        // in the URL.
        await _api.Put($"api/CoursePlan/{planCode}", plan);
        // With the waiting list cut to 0 the plan stays full, and the third employee is refused
        // again.
        Assert.Equal("The course plan is full", (string)(await Register(3, HttpStatusCode.InternalServerError))["title"]);

        // The waiting one moves up only when a place is free, and only its maker may withdraw a registration.
        var promote = new { CoursePlanRegistrationCode = (int)second["coursePlanRegistrationCode"], CoursePlanCode = planCode, EmployeeCode = 2 };
        // Promoting the waiting registration fails while employee 1 holds the single place.
        Assert.Equal("The course plan capacity is exceeded", (string)(await _api.Post("api/CoursePlanRegistration/ChangeCoursePlanRegistrationStatus", promote, HttpStatusCode.InternalServerError))["title"]);
        plan["CoursePlanCode"] = planCode;
        // CoursePlanCode is added so the status change addresses this plan. It is refused because
        // registrations already exist.
        Assert.Equal("Employees are already registered in this course plan", (string)(await _api.Post("api/CoursePlan/ChangeCoursePlanStatus", plan, HttpStatusCode.InternalServerError))["title"]);
        // User 6 belongs to employee 2 and did not make employee 1's registration. Send is called
        // directly because the TrainingApi helpers always use user 5.
        var removal = await _api.Send(HttpMethod.Delete, $"api/CoursePlanRegistration/{first["coursePlanRegistrationCode"]}", null, HttpStatusCode.InternalServerError, userCode: 6);
        Assert.Equal("The registration can only be removed by the user who made it", (string)removal["title"]);
        // User 5 made the registration, so it can remove it.
        await _api.Delete($"api/CoursePlanRegistration/{first["coursePlanRegistrationCode"]}");
        await _api.Post("api/CoursePlanRegistration/ChangeCoursePlanRegistrationStatus", promote);
        Assert.Equal(1, (int)(await _api.Get($"api/CoursePlanRegistration/{promote.CoursePlanRegistrationCode}"))["registrationStatus"]);
        // After the removal and the promotion, only employee 2 has a degree line on the plan.
        Assert.Equal(2, (int)(await _api.Post("api/CoursePlanEmployeeDegree/GetCoursePlanEmployeeDegreesSearch", new { CoursePlanCode = planCode })).Single()["employeeCode"]);

        // With no waiting list, the free place is taken and the next registration is refused.
        var noWaiting = (int)(await _api.Post("api/CoursePlan", Plan(courseCode, trainerCode, capacity: 1, waitingList: 0)))["coursePlanCode"];
        // With a waiting list of 0, the first employee takes the place at once with status 1.
        Assert.Equal(1, (int)(await _api.Post("api/CoursePlanRegistration", new { CoursePlanCode = noWaiting, EmployeeCode = 1 }))["registrationStatus"]);
        Assert.Equal("The course plan is full", (string)(await _api.Post("api/CoursePlanRegistration", new { CoursePlanCode = noWaiting, EmployeeCode = 2 }, HttpStatusCode.InternalServerError))["title"]);

        // A plan starting in three days is past both its five-day publishing and registration limits.
        var late = Plan(courseCode, trainerCode, capacity: 5, waitingList: 0, startsInDays: 3);
        late["CoursePlanCode"] = (int)(await _api.Post("api/CoursePlan", late))["coursePlanCode"];
        late["Status"] = 1;
        // Start at today+3 minus 5 days gives today-2, the date that both messages quote in
        // yyyy-MM-dd form.
        var limit = DateTime.Today.AddDays(-2).ToString("yyyy-MM-dd");
        Assert.Equal("The course plan must be published no later than " + limit, (string)(await _api.Post("api/CoursePlan/ChangeCoursePlanStatus", late, HttpStatusCode.InternalServerError))["title"]);
        // The refused publish leaves the plan at status 0.
        Assert.Equal(0, (int)(await _api.Get($"api/CoursePlan/GetById?id={late["CoursePlanCode"]}"))["status"]);
        var refused = await _api.Post("api/CoursePlanRegistration", new { CoursePlanCode = (int)late["CoursePlanCode"], EmployeeCode = 1 }, HttpStatusCode.InternalServerError);
        Assert.Equal("Registration in the course plan is allowed no later than " + limit, (string)refused["title"]);
    }

    [Fact]
    public async Task IncompleteInputAndUnknownRecordsAreRefused()
    {
        // Validation failures return 400 with an errors object keyed by field name, and each key
        // holds a list of messages.
        await SeedErp(_api);
        var invalid = await _api.Post("api/AcademicYear", new { Name = "", Arabic_Name = "٢٠٣٠" }, HttpStatusCode.BadRequest);
        Assert.Contains("Name is required", invalid["errors"]["Name"].Values<string>());
        invalid = await _api.Post("api/Trainer", new { Name = "Nour" }, HttpStatusCode.BadRequest);
        Assert.Contains("Arabic name is required", invalid["errors"]["Arabic_Name"].Values<string>());
        invalid = await _api.Post("api/Course", new { Name = "Excel", Arabic_Name = "اكسل", CourseLevel = 1 }, HttpStatusCode.BadRequest);
        Assert.Contains("Course category is required", invalid["errors"]["CourseCategoryCode"].Values<string>());
        // Course code 1 is only a placeholder; the request fails on the empty Link before the
        // course matters.
        invalid = await _api.Post("api/CourseMedia", new { CourseCode = 1, Title = "Empty" }, HttpStatusCode.BadRequest);
        Assert.Contains("A link or a file is required", invalid["errors"]["Link"].Values<string>());

        var categoryCode = (int)(await _api.Post("api/CourseCategory", new { Name = "Finance", Arabic_Name = "مالية" }))["courseCategoryCode"];
        var courseCode = (int)(await _api.Post("api/Course", new { Name = "Excel", Arabic_Name = "اكسل", CourseCategoryCode = categoryCode, CourseLevel = 1 }))["courseCode"];
        var trainerCode = (int)(await _api.Post("api/Trainer", new { Name = "Nour", Arabic_Name = "نور" }))["trainerCode"];
        var reversed = Plan(courseCode, trainerCode, capacity: 1, waitingList: 0);
        // FromDate stays at today+30 while ToDate is set to today, so the dates are reversed.
        reversed["ToDate"] = DateTime.Today;
        invalid = await _api.Post("api/CoursePlan", reversed, HttpStatusCode.BadRequest);
        Assert.Contains("From date must not be after to date", invalid["errors"]["ToDate"].Values<string>());
        // INSERT OR IGNORE lets the section row survive repeated runs on the shared fixture.
        _api.Sql("AdditionalHR", "INSERT OR IGNORE INTO Sections (SectionCode, Name, Arabic_Name) VALUES ('S1', 'Sales', 'مبيعات')");
        // Plan keeps IsForAllCompany true, and naming a section as well makes the two settings
        // conflict.
        var wholeCompany = Plan(courseCode, trainerCode, capacity: 1, waitingList: 0);
        wholeCompany["CoursePlanSections"] = JArray.FromObject(new[] { new { SectionCode = "S1" } }); // a company-wide plan names a section
        invalid = await _api.Post("api/CoursePlan", wholeCompany, HttpStatusCode.BadRequest);
        Assert.Contains("The course plan cannot be for all the company when sections, positions, levels or employees are selected", invalid["errors"]["IsForAllCompany"].Values<string>());
        var planCode = (int)(await _api.Post("api/CoursePlan", Plan(courseCode, trainerCode, capacity: 1, waitingList: 0)))["coursePlanCode"];
        var session = new { CoursePlanCode = planCode, SessionDate = DateTime.Today.AddDays(30), FromTime = "09:00:00", ToTime = "10:00:00" };
        var sessionCode = (int)(await _api.Post("api/CoursePlanSession", session))["coursePlanSessionCode"];
        // A second session on the same plan and date is refused with a 500.
        Assert.Equal("A session already exists on this date", (string)(await _api.Post("api/CoursePlanSession", session, HttpStatusCode.InternalServerError))["title"]);
        // with copies the session and changes only ToTime. Updating the same session on its own
        // date is accepted.
        await _api.Put($"api/CoursePlanSession/{sessionCode}", session with { ToTime = "11:00:00" });

        // No position or request row names this course, so the code list is empty.
        Assert.Empty((await _api.Get($"api/RequiredPositionCourses/GetEmployeeDataByCourseCode?courseCode={courseCode}"))["employeeCodes"]);
        // Code 999 is taken to be absent here; every such read returns 500 with the title "No data
        // exists".
        foreach (var url in new[] { "AcademicYear/999", "CoursePlanSessionAttendance/999", "CoursePlanEmployeeDegree/999", "CourseMedia/GetById?id=999" })
            Assert.Equal("No data exists", (string)(await _api.Get($"api/{url}", HttpStatusCode.InternalServerError))["title"]);
        Assert.Equal("No data exists", (string)(await _api.Delete("api/CoursePlan/999", HttpStatusCode.InternalServerError))["title"]);
    }

    /// <summary>
    /// JObject.FromObject keeps the PascalCase names, so callers add or replace keys under those
    /// names. ToDate is the start plus 5 days, and both day limits are 5 days before the start.
    /// Internal trainer 1 and language 1 are seeded records.
    /// </summary>
    internal static JObject Plan(int courseCode, int trainerCode, int capacity, int waitingList, int startsInDays = 30) => JObject.FromObject(new
    {
        CourseCode = courseCode, LanguageCode = 1, CoursePlanNumber = 1, CoursePlanContents = "Basics", CoursePlanRequirments = "None",
        Location = "Hall A", LocationAddress = "Main street", LocationMapLink = "map", FromDate = DateTime.Today.AddDays(startsInDays),
        ToDate = DateTime.Today.AddDays(startsInDays + 5), DaysCount = 5, MinimumAttendanceDaysCount = 3, ExternalTrainerCode = trainerCode,
        InternalTrainerCode = 1, Capacity = capacity, CapacityWaitingList = waitingList, IsHasDegrees = true, MaxDegree = 100, SuccessDegree = 50,
        PublishBeforeStartDaysCount = 5, RegisterBeforeStartDaysCount = 5, IsForAllCompany = true,
    });

    // The ERP's data that no training job creates: the branch, a language, three active employees (two in one position), user 5 of
    // employee 1 who manages those two, user 6 of employee 2, the highest course level, and the plan and registration mails' templates.
    internal static async Task SeedErp(AdditionalHRApi api)
    {
        // One request goes to the API before the direct SQL inserts below.
        await api.Get("api/CommonList/GetCoursePlanStatus");
        // The folder name Main becomes a segment of the course folder paths that the tests check.
        api.Sql("DALTATO.ERP_Client", "INSERT OR IGNORE INTO Branches (BranchId, Name, DCenterFolderName) VALUES (1, 'Main', 'Main')");
        // Every insert uses INSERT OR IGNORE so that seeding before each test leaves existing rows
        // alone. User 5 is an admin linked to employees 1 and 2. The config row supplies the
        // maximum course level of 4. The templates give the bodies and subjects used by the
        // notification and mail checks.
        api.Sql("AdditionalHR", @"INSERT OR IGNORE INTO Languages (LanguageCode, Name, Arabic_Name) VALUES (1, 'English', 'انجليزي');
            INSERT OR IGNORE INTO HRStatus (HRStatusCode, Name, HRActive, IsTerminated) VALUES (1, 'Active', 1, 0);
            INSERT OR IGNORE INTO Positions (PositionCode, Name, Arabic_Name, Closed) VALUES ('P1', 'Developer', 'مطور', 0);
            INSERT OR IGNORE INTO Employees (EmployeeCode, Name, Arabic_Name, EMail, Active, HRStatusCode, PositionCode, LocationCode, IsInternalTrainer, BirthDate, ResignationDate)
                VALUES (1, 'Ali', 'علي', 'ali@example.com', 1, 1, 'P1', NULL, 0, '1990-01-01', NULL), (2, 'Mona', 'منى', 'mona@example.com', 1, 1, 'P1', NULL, 0, '1991-01-01', NULL),
                (3, 'Hany', 'هاني', 'hany@example.com', 1, 1, NULL, NULL, 0, '1992-01-01', NULL);
            INSERT OR IGNORE INTO SecurityUser (SecurityUserCode, Name, Arabic_Name, EmployeeCode, IsActive, IsAdmin, IsEditable, RecieveEmailNotifications, RecruitResponsibleInterview, SecurityGroupCode, SecurityLevel)
                VALUES (5, 'ali', 'علي', 1, 1, 1, 1, 1, 0, 1, 1), (6, 'mona', 'منى', 2, 1, 0, 1, 1, 0, 1, 1);
            INSERT OR IGNORE INTO ConfigParameter (ConfigKey, ConfigValue, ConfigCategoryCode, ConfigType, IsVisible, OrderNo) VALUES ('TRNGMaximumCourseLevel', '4', 1, 1, 1, 1);
            INSERT OR IGNORE INTO SecurityUserEmployee (SecurityUserCode, EmployeeCode) VALUES (5, 1), (5, 2);
            INSERT OR IGNORE INTO EmailTemplate (EmailTemplateCode, Name, Arabic_Name, Subject, Body, MessageTemplate, EmailTemplateTypeCode, IsDefault)
                VALUES (1, 'Published', 'نشر', 'Plan published', 'Plan @Model.CoursePlanNumber', '', 372, 1), (2, 'Registered', 'تسجيل', 'Registered', '@Model.RegistrationStatus', '', 373, 1),
                       (3, 'Cancelled', 'إلغاء', 'Cancelled', '@Model.RegistrationStatus', '', 374, 1), (4, 'Status', 'حالة', 'Status', '@Model.RegistrationStatus', '', 379, 1);");
    }
}

/// <summary>
/// The test reuses SeedErp and Plan from TrainingTests but runs on a MailApi fixture, whose mail
/// folder it reads after publishing.
/// </summary>
public class TrainingMailTests : IClassFixture<MailApi>
{
    private readonly MailApi _api;

    public TrainingMailTests(MailApi api) => _api = api;

    /// <summary>
    /// Every call is made as user 5 and expects 200.
    /// </summary>
    private Task<JToken> Post(string url, object body) => _api.Send(HttpMethod.Post, url, body, HttpStatusCode.OK, 5);

    [Fact]
    public async Task PublishingAPlanOfNamedEmployeesMailsThemOnly()
    {
        await TrainingTests.SeedErp(_api);
        // The fixture's mail settings are applied to the AdditionalHR store before any plan is
        // published.
        _api.Sql("AdditionalHR", _api.MailSettings);
        var categoryCode = (int)(await Post("api/CourseCategory", new { Name = "Sales", Arabic_Name = "مبيعات" }))["courseCategoryCode"];
        var courseCode = (int)(await Post("api/Course", new { Name = "Selling", Arabic_Name = "بيع", CourseCategoryCode = categoryCode, CourseLevel = 1 }))["courseCode"];
        var trainerCode = (int)(await Post("api/Trainer", new { Name = "Lina", Arabic_Name = "لينا" }))["trainerCode"];
        var plan = TrainingTests.Plan(courseCode, trainerCode, capacity: 5, waitingList: 0);
        // The plan is limited to named employees, and only employee 2 is listed.
        plan["IsForAllCompany"] = false;
        plan["IsDependOnEmployee"] = true;
        plan["CoursePlanEmployees"] = JArray.FromObject(new[] { new { EmployeeCode = 2 } });
        plan["CoursePlanCode"] = (int)(await Post("api/CoursePlan", plan))["coursePlanCode"];
        plan["Status"] = 1;

        // Publishing the plan with Status 1 is what sends the mail.
        await Post("api/CoursePlan/ChangeCoursePlanStatus", plan);

        // The test waits for a mail to employee 2's seeded address before it reads the folder.
        await _api.Mail("mona@example.com");
        // Single requires exactly one mail file, so employees 1 and 3 received nothing.
        var mail = File.ReadAllText(Directory.EnumerateFiles(_api.MailFolder).Single());
        // The envelope header with its CRLF ending names employee 2 as the only recipient. The
        // subject comes from the published-plan template in the seed.
        Assert.Contains("X-Envelope-To: mona@example.com\r\n", mail);
        Assert.Contains("Subject: Plan published", mail);
    }
}
