/*
 * Drives the AdditionalHR program's survey and orientation endpoints over HTTP through BranchApi,
 * which names branch 1 in every request. Seed first writes the ERP-owned rows no endpoint creates:
 * the branch, employee 10 with security user 5, a rule filter selecting department D1, question
 * types, templates and answers, and the survey e-mail template. Its INSERT OR IGNORE statements
 * let every test call it again. CreateSurvey and CreateOrientation build their records over HTTP,
 * find the new code by name or search, and attach template questions 1 and 2. Query reads one
 * scalar from the AdditionalHR database to check what the responses do not show. All tests share
 * one fixture, so each uses its own record names to find its rows.
 */
using System.Net;
using Models.AdditionalHR.Survey.Resource;
using Newtonsoft.Json.Linq;
using SharedKernel.Global.Resource;
using Xunit;

namespace Backend.Tests;

// The front end names the branch in every request; the branch's row says which folder under ErpPhysicalPath holds its files.
public class BranchApi : AdditionalHRApi
{
    /// <summary>
    /// The base configuration runs first so its headers stay. BranchId 1 then matches the Branches
    /// row that Seed inserts with folder name Main, which the file paths below depend on.
    /// </summary>
    protected override void ConfigureClient(HttpClient client)
    {
        base.ConfigureClient(client);
        client.DefaultRequestHeaders.Add("BranchId", "1");
    }
}

public class SurveyOrientationTests : IClassFixture<BranchApi>
{
    private readonly BranchApi _api;

    public SurveyOrientationTests(BranchApi api) => _api = api;

    [Fact]
    public async Task ASurveyCategoryIsCreatedReadUpdatedAndDeleted()
    {
        await _api.Post("api/SurveyCategory", new { Name = "Work", Arabic_Name = "عمل" });
        // The POST response is not used. The new code is taken from the first quick-search item
        // for "Work", which only this test creates.
        var id = (int)(await _api.Post("api/SurveyCategory/GetAllSearch", new { IsQuickSearch = true, SrchQuickSearch = "Work" }))["items"][0]["surveyCategoryCode"];

        // The code is sent both in the route and in the body's SurveyCategoryCode.
        await _api.Put($"api/SurveyCategory/{id}", new { SurveyCategoryCode = id, Name = "Workplace", Arabic_Name = "عمل" });
        Assert.Equal("Workplace", (string)(await _api.Get($"api/SurveyCategory/{id}"))["name"]);
        Assert.Contains(await _api.Get("api/SurveyCategory"), c => (string)c["name"] == "Workplace");

        await _api.Delete($"api/SurveyCategory/{id}");
        Assert.DoesNotContain(await _api.Get("api/SurveyCategory"), c => (int)c["surveyCategoryCode"] == id);
    }

    [Fact]
    public async Task ASurveyTypeKeepsItsCategoriesUntilItIsMadeWithoutThem()
    {
        await _api.Post("api/SurveyCategory", new { Name = "Team", Arabic_Name = "فريق" });
        // Single on the name "Team" finds the one category this test made. The category is then
        // linked into the new survey type through SurveyTypeCategories.
        var categoryId = (int)(await _api.Get("api/SurveyCategory")).Single(c => (string)c["name"] == "Team")["surveyCategoryCode"];
        await _api.Post("api/SurveyType", new { Name = "Climate", Arabic_Name = "مناخ", SurveyTypeCategories = new[] { new { SurveyCategoryCode = categoryId } } });
        var id = (int)(await _api.Post("api/SurveyType/GetAllSearch", new { IsQuickSearch = true, SrchQuickSearch = "Climate" }))["items"][0]["surveyTypeCode"];
        Assert.Equal(categoryId, (int)(await _api.Get($"api/SurveyType/{id}"))["surveyTypeCategories"].Single()["surveyCategoryCode"]);

        // The update sends WithoutCategories and no list. The existing category link is dropped,
        // and the type then shows up among the types without categories.
        await _api.Put($"api/SurveyType/{id}", new { SurveyTypeCode = id, Name = "Climate", Arabic_Name = "مناخ", WithoutCategories = true });
        Assert.Empty((await _api.Get($"api/SurveyType/{id}"))["surveyTypeCategories"]);
        Assert.Contains(await _api.Get("api/SurveyType/GetSurveyTypesWithoutCategories"), t => (int)t["surveyTypeCode"] == id);

        await _api.Delete($"api/SurveyType/{id}");
        Assert.DoesNotContain(await _api.Get("api/SurveyType"), t => (int)t["surveyTypeCode"] == id);

        // A type made without categories is stored with none, whatever list comes with it.
        await _api.Post("api/SurveyType", new { Name = "Open", Arabic_Name = "مفتوح", WithoutCategories = true, SurveyTypeCategories = new[] { new { SurveyCategoryCode = categoryId } } });
        // The "Climate" type is deleted by now, so any SurveyTypeCategory row for this category
        // could only belong to "Open". A count of "0" shows the list sent with it was ignored.
        Assert.Equal("0", Query($"SELECT count(*) FROM SurveyTypeCategory WHERE SurveyCategoryCode = {categoryId}"));
    }

    [Fact]
    public async Task ASurveyWithItsQuestionsIsSentToTheEmployeesItsRuleSelects()
    {
        var id = await CreateSurvey("Pulse");
        Assert.Equal("Pulse", (string)(await _api.Get($"api/Survey/{id}"))["name"]);
        // The search item carries the survey type's name, which CreateSurvey set to "Pulse type".
        Assert.Equal("Pulse type", (string)(await _api.Post("api/Survey/GetAllSearch", new { IsQuickSearch = true, SrchQuickSearch = "Pulse" }))["items"].Single()["surveyTypeName"]);

        var questions = await _api.Post($"api/Survey/GetSurveyQuestionSearch?surveyCode={id}", new { });
        // The questions come back in template order: the descriptions seeded for templates 1 and
        // 2.
        Assert.Equal(new[] { "Is it clear?", "Pick one" }, questions["items"].Select(q => (string)q["questionDescription"]));
        var blank = await _api.Get($"api/Survey/GetSurveyQuestionList?surveyCode={id}&employeeCode=10");
        // The second question is multi-choice template 2, and Seed gives it two answers, so an
        // unanswered list still offers both choices.
        Assert.Equal(2, blank[1]["lstMultiChoiceAnswerModel"].Count());

        // The survey code itself is the request body.
        await _api.Post("api/Survey/SendNotificationToUser", id);
        // The notification's subject comes from e-mail template 508, and its entity code is the
        // survey. It goes to user 5, the user of employee 10, whom rule filter 1 selects through
        // department D1. The SQL concatenates the four values with "|" so a single scalar can be
        // compared.
        Assert.Equal($"A new survey|/Survey/EmployeeSurvey|{id}|5", Query($"SELECT n.Subject || '|' || n.NotificationUrl || '|' || n.EntityCode || '|' || u.UserCode FROM Notification n JOIN NotificationUser u ON u.NotificationCode = n.NotificationCode WHERE n.EntityCode = {id}"));

        await _api.Put($"api/Survey/{id}", new { SurveyCode = id, Name = "Pulse 2", Arabic_Name = "نبض", SurveyTypeCode = SurveyTypeId, EmployeeRuleFilterId = 1, StartDate = DateTime.Today, EndDate = DateTime.Today.AddDays(7) });
        Assert.Contains(await _api.Get("api/Survey"), s => (string)s["name"] == "Pulse 2");
        // The draft is posted directly, not through CreateSurvey, so it has no SurveyQuestion rows
        // and can be deleted. The "Exit" survey below, which has questions, cannot.
        await _api.Post("api/Survey", new { Name = "Pulse draft", Arabic_Name = "مسودة", SurveyTypeCode = SurveyTypeId, EmployeeRuleFilterId = 1, StartDate = DateTime.Today, EndDate = DateTime.Today.AddDays(7) });
        var draft = (int)(await _api.Get("api/Survey")).Single(s => (string)s["name"] == "Pulse draft")["surveyCode"];
        await _api.Delete($"api/Survey/{draft}");
        Assert.DoesNotContain(await _api.Get("api/Survey"), s => (int)s["surveyCode"] == draft);
    }

    [Fact]
    public async Task AnEmployeeAnswersASurveyAndEditsTheAnswer()
    {
        var id = await CreateSurvey("Engagement");
        // Employee 10 is in department D1 and sees the survey. Employee 11 has no seeded row, so
        // the rule selects nothing for him.
        Assert.Contains((await _api.Post("api/EmployeeSurvey?employeeCode=10", new { }))["items"], s => (int)s["surveyCode"] == id);
        Assert.Empty((await _api.Post("api/EmployeeSurvey?employeeCode=11", new { }))["items"]);

        // One batch answers both questions; each answer is keyed by template code and survey.
        await _api.Post("api/EmployeeSurvey/AddSurveyEmployeeAnswer?employeeCode=10", new[] { new { QuestionTemplateCode = 1, SurveyCode = id, AnswerText = "1" }, new { QuestionTemplateCode = 2, SurveyCode = id, AnswerText = "2" } });
        var answered = await _api.Get($"api/Survey/GetSurveyQuestionList?surveyCode={id}&employeeCode=10");
        Assert.Equal(new[] { "1", "2" }, answered.Select(a => (string)a["answerText"]));

        // The stored answer's code is needed to edit it, and the edit is posted under employee
        // 10's route.
        var answerCode = (int)answered[0]["employeeSurveyQuestionAnswerCode"];
        await _api.Put("api/EmployeeSurvey/EditSurveyEmployeeAnswer/10", new[] { new { EmployeeSurveyQuestionAnswerCode = answerCode, QuestionTemplateCode = 1, SurveyCode = id, AnswerText = "0" } });
        Assert.Equal("0", (string)(await _api.Get($"api/Survey/GetSurveyQuestionList?surveyCode={id}&employeeCode=10"))[0]["answerText"]);
        // Another employee's edit of the same answer is skipped.
        await _api.Put("api/EmployeeSurvey/EditSurveyEmployeeAnswer/11", new[] { new { EmployeeSurveyQuestionAnswerCode = answerCode, QuestionTemplateCode = 1, SurveyCode = id, AnswerText = "1" } });
        // The table is read directly to show the stored text is still "0" after employee 11's
        // request.
        Assert.Equal("0", Query($"SELECT AnswerText FROM EmployeeSurveyQuestionAnswer WHERE EmployeeSurveyQuestionAnswerCode = {answerCode}"));
    }

    [Fact]
    public async Task AnOrientationIsSetUpWithItsEmployeesFilesSubtitlesAndQuestions()
    {
        var id = await CreateOrientation("Welcome");
        var orientation = await _api.Get($"api/Orientation/{id}");
        // The orientation keeps the one employee sent in CreateOrientation, employee 10.
        Assert.Equal(10, (int)orientation["employeOrientations"].Single()["employeCode"]);
        Assert.True((bool)orientation["isOrientationStarted"]);
        var fileCode = (int)orientation["orientationFiles"].Single()["orientationFileCode"];
        Assert.Contains((await _api.Post("api/Orientation/GetAllSearch", new { IsQuickSearch = true, SrchQuickSearch = "Welcome" }))["items"], o => (int)o["orientationCode"] == id);
        Assert.Equal("intro.mp4", (string)(await _api.Get($"api/Orientation/GetOrientationFiles/{id}")).Single()["fileName"]);
        Assert.Equal("intro.mp4", (string)(await _api.Get($"api/Orientation/GetOrientationFilesByOrientationCode/{id}")).Single()["fileName"]);
        // Employee 10 was hired two days ago, after the date five days back used as
        // fromHiringDate, so he is listed. He is marked selected because he is already in the
        // orientation.
        Assert.True((bool)(await _api.Get($"api/Orientation/GetEmployeesFromHiringDate?fromHiringDate={DateTime.Today.AddDays(-5):yyyy-MM-dd}&orientationCode={id}&durationDisplayOrientation=10")).Single(e => (int)e["employeCode"] == 10)["isSelected"]);

        var questions = await _api.Get($"api/Orientation/GetOrientationsQuestion?orientationCode={id}");
        // CreateOrientation saved both questions as selected and tied them to the orientation's
        // single file, so both come back with that file code.
        Assert.Equal(new[] { (true, fileCode), (true, fileCode) }, questions.Select(q => ((bool)q["isSelect"], (int)q["fileCode"])));
        await _api.Post($"api/Orientation/SaveOrientationsFilesSubtitle?orientationCode={id}", new[] { new { OrientationFileCode = fileCode, FileName = "intro.ar.vtt", LanguageId = 1, IsSelected = true } });
        Assert.Equal("intro.ar.vtt", (string)(await _api.Get($"api/Orientation/GetOrientationsFilesSubtitles/{fileCode}")).Single()["fileName"]);
        var languages = await _api.Get($"api/Orientation/GetOrientationSubtitledFiles/{fileCode}");
        // Only the first language entry has a subtitle file. The second is listed with an empty
        // file name.
        Assert.Equal(new[] { "intro.ar.vtt", "" }, languages.Take(2).Select(l => (string)l["fileName"]));
        Assert.Equal("Sara", (string)(await _api.Get($"api/Orientation/GetOrientationsEmployee?orientationCode={id}")).Single()["name"]);

        // The fetched orientation is changed and sent back whole. The empty orientationFiles array
        // removes the file it had.
        orientation["name"] = "Welcome aboard";
        orientation["orientationFiles"] = new JArray();
        await _api.Put("api/Orientation", orientation);
        Assert.Equal("Welcome aboard", (string)(await _api.Get($"api/Orientation/{id}"))["name"]);
        Assert.Empty(await _api.Get($"api/Orientation/GetOrientationFiles/{id}"));

        await _api.Delete($"api/Orientation/{id}");
        // The three counts cover the orientation, its employee links and its questions; the
        // expected "0|0|0" shows the delete removes all three.
        Assert.Equal("0|0|0", Query($"SELECT (SELECT count(*) FROM Orientations WHERE OrientationCode = {id}) || '|' || (SELECT count(*) FROM EmployeOrientation WHERE OrientationCode = {id}) || '|' || (SELECT count(*) FROM OrientationsQuestion WHERE OrientationCode = {id})"));
    }

    [Fact]
    public async Task AnEmployeeTakesAnOrientationAndHisAnswersAreGraded()
    {
        var id = await CreateOrientation("First day");
        var fileCode = (int)(await _api.Get($"api/Orientation/GetOrientationFiles/{id}")).Single()["orientationFileCode"];
        Assert.Contains(await _api.Get("api/EmployeeOrientation/10"), e => (int)e["orientationCode"] == id && (string)e["orientation"]["name"] == "First day");
        var questions = await _api.Post("api/EmployeeOrientation/GetOrientationQuestion", new { orientationCode = id, employeeCode = 10, orientationFileCode = fileCode });
        // The type codes follow the seeded templates: template 1 is closed (type 2) and template 2
        // is multi-choice (type 5).
        Assert.Equal(new[] { 2, 5 }, questions.Select(q => (int)q["questionTypeCode"]));

        // The closed answer 1 is the right one; multi-choice answer 1 is not (2 is).
        await _api.Post("api/EmployeeOrientation", new[]
        {
            new { OrientationCode = id, EmployeCode = 10, QuestionTemplateCode = 1, QuestionTypeCode = 2, QuestionAnswer = "1", AnswerGrade = 5 },
            new { OrientationCode = id, EmployeCode = 10, QuestionTemplateCode = 2, QuestionTypeCode = 5, QuestionAnswer = "1", AnswerGrade = 3 }
        });
        var answers = await _api.Get($"api/Orientation/GetListOrientationQuestionAnswerGrouping?employeeCode=10&orientationCode={id}");
        // Grading replaces the grades sent. The closed answer "1" equals the stored AnswerValue 1,
        // so it is true and keeps grade 5. Multi-choice answer 1 is stored with IsTrue 0, so it is
        // false and its grade 3 becomes 0. Both rows name the question's file.
        Assert.Equal(new[] { (true, 5, "intro.mp4"), (false, 0, "intro.mp4") }, answers.Select(a => ((bool)a["isTrue"], (int)a["answerGrade"], (string)a["fileName"])));
        Assert.True((bool)(await _api.Get($"api/Orientation/GetByIdByEmployeeCode?orientationCode={id}&employeeCode=10"))["orientationFiles"].Single()["isFileAnswered"]);
        // The media is read from Files_DC, then the branch's folder Main, then OrientationFils (as
        // spelled), then the orientation code. The three bytes written here are what the response
        // returns.
        var folder = Directory.CreateDirectory(Path.Combine(_api.Folder, "Files_DC", "Main", "OrientationFils", id.ToString()));
        File.WriteAllBytes(Path.Combine(folder.FullName, "intro.mp4"), new byte[] { 1, 2, 3 });
        var media = await _api.Get($"api/EmployeeOrientation/GetStreamMedia?fileName=intro.mp4&orientationCode={id}");
        // The content type follows the .mp4 name, and the bytes come back Base64-encoded.
        Assert.Equal(("video/mp4", "AQID"), ((string)media["contentType"], (string)media["base64"]));

        Assert.False((bool)await _api.Get($"api/EmployeeOrientation/IsEmployeOrientationClosed?orientationCode={id}&employeeCode=10"));
        // Marking the orientation read with today's closing date turns both closed checks from
        // false to true and leaves one closed employee.
        await _api.Post("api/EmployeeOrientation/SetEmployeeOrientationRead", new { orientationCode = id, employeeCode = 10, closingDate = DateTime.Today });
        Assert.True((bool)await _api.Get($"api/EmployeeOrientation/IsEmployeOrientationClosed?orientationCode={id}&employeeCode=10"));
        Assert.True((bool)await _api.Get($"api/Orientation/EmployeOrientationIsClosed/{id}"));
        Assert.Single(await _api.Get($"api/Orientation/GetOrientationsEmployee?orientationCode={id}&closedStatus=1"));
    }

    [Fact]
    public async Task MistakesComeBackAsTheValidatorsAndServicesGiveThem()
    {
        await CreateSurvey("Exit");
        // The empty name and the end date equal to the start date each give a validator message.
        // The messages are sorted with MsgEndDate last, because sorting on a bool puts false
        // first, so the comparison does not depend on the order of the errors.
        var invalid = await _api.Post("api/Survey", new { Name = "", Arabic_Name = "خروج", SurveyTypeCode = SurveyTypeId, EmployeeRuleFilterId = 1, StartDate = DateTime.Today, EndDate = DateTime.Today }, HttpStatusCode.BadRequest);
        Assert.Equal(new[] { SurveyRes.NameRequired, SurveyRes.MsgEndDate }, invalid["errors"].Children<JProperty>().SelectMany(e => e.Value.Select(m => (string)m)).OrderBy(m => m == SurveyRes.MsgEndDate));
        // A second survey named "Exit" passes validation, but the service refuses it. That message
        // arrives as the title of a 500 response.
        var duplicate = await _api.Post("api/Survey", new { Name = "Exit", Arabic_Name = "آخر", SurveyTypeCode = SurveyTypeId, EmployeeRuleFilterId = 1, StartDate = DateTime.Today, EndDate = DateTime.Today.AddDays(1) }, HttpStatusCode.InternalServerError);
        Assert.Equal(SurveyRes.NameAlreadyExist, (string)duplicate["title"]);
        // A type with neither categories nor WithoutCategories is refused by validation.
        await _api.Post("api/SurveyType", new { Name = "No categories", Arabic_Name = "بدون" }, HttpStatusCode.BadRequest);
        // A survey that has questions is not deleted.
        var exit = int.Parse(Query("SELECT SurveyCode FROM Survey WHERE Name = 'Exit'"));
        // "Exit" was made by CreateSurvey, so it has two SurveyQuestion rows, and its delete is
        // refused.
        Assert.Equal(SurveyRes.MsgCantDeleteThisRow, (string)(await _api.Delete($"api/Survey/{exit}", HttpStatusCode.InternalServerError))["title"]);
        Assert.Equal("Exit", (string)(await _api.Get($"api/Survey/{exit}"))["name"]);

        Assert.Equal(CommonRes.MsgNoData, (string)(await _api.Get("api/Orientation/999", HttpStatusCode.InternalServerError))["title"]);
        await _api.Post("api/Orientation", new { Name = "Empty", Arabic_Name = "" }, HttpStatusCode.BadRequest);
        await _api.Get("api/EmployeeOrientation/IsEmployeOrientationClosed?orientationCode=999&employeeCode=10", HttpStatusCode.InternalServerError);
        // A file name that climbs out of the orientation's folder gets the no-data message instead
        // of a file.
        Assert.Equal(CommonRes.MsgNoData, (string)(await _api.Get("api/EmployeeOrientation/GetStreamMedia?fileName=../../../Main.db&orientationCode=1", HttpStatusCode.InternalServerError))["title"]);

        // A closed question answered with text aborts the whole batch: nothing is stored.
        var orientation = await CreateOrientation("Safety");
        // The valid multi-choice answer comes first and the text answer to the closed question
        // second. A count of 0 afterwards shows the earlier answer was not kept either.
        await _api.Post("api/EmployeeOrientation", new[]
        {
            new { OrientationCode = orientation, EmployeCode = 10, QuestionTemplateCode = 2, QuestionTypeCode = 5, QuestionAnswer = "2" },
            new { OrientationCode = orientation, EmployeCode = 10, QuestionTemplateCode = 1, QuestionTypeCode = 2, QuestionAnswer = "yes" }
        }, HttpStatusCode.InternalServerError);
        Assert.Equal("0", Query($"SELECT count(*) FROM OrientationQuestionAnswer WHERE OrientationCode = {orientation}"));
    }

    /// <summary>
    /// The code is read again on every use, after CreateSurvey has made sure the "Pulse type" row
    /// exists.
    /// </summary>
    private int SurveyTypeId => int.Parse(Query("SELECT SurveyTypeCode FROM SurveyType WHERE Name = 'Pulse type'"));

    private async Task<int> CreateSurvey(string name)
    {
        await Seed();
        // The type is made only once per fixture, and its WithoutCategories flag lets it pass
        // without a category list.
        if (Query("SELECT count(*) FROM SurveyType WHERE Name = 'Pulse type'") == "0")
            await _api.Post("api/SurveyType", new { Name = "Pulse type", Arabic_Name = "نبض", WithoutCategories = true });
        await _api.Post("api/Survey", new { Name = name, Arabic_Name = name + " ع", SurveyTypeCode = SurveyTypeId, EmployeeRuleFilterId = 1, StartDate = DateTime.Today, EndDate = DateTime.Today.AddDays(7) });
        // The code is read back by name, so every caller passes a survey name that is not already
        // used.
        var id = int.Parse(Query($"SELECT SurveyCode FROM Survey WHERE Name = '{name}'"));
        // No job places template questions in a survey: they are stored as the ERP does.
        _api.Sql("AdditionalHR", $"INSERT INTO SurveyQuestion (QuestionTemplateCode, SurveyCode) VALUES (1, {id}), (2, {id})");
        return id;
    }

    private async Task<int> CreateOrientation(string name)
    {
        await Seed();
        // Employee 10's display window runs from yesterday to five days ahead, and the orientation
        // has the single file "intro.mp4".
        await _api.Post("api/Orientation", new
        {
            Name = name, Arabic_Name = name + " ع", DisplayFromHiringDate = DateTime.Today.AddDays(-5), DurationDisplayOrientations = 10,
            EmployeOrientations = new[] { new { EmployeCode = 10, IsSelected = true, DisplayOrientationFromDate = DateTime.Today.AddDays(-1), DisplayOrientationToDate = DateTime.Today.AddDays(5) } },
            OrientationFiles = new[] { new { FileName = "intro.mp4", FileDescriptionEn = "Intro" } }
        });
        // Questions need the file's code, so the orientation and then its file are looked up
        // before both templates are saved as selected.
        var id = (int)(await _api.Post("api/Orientation/GetAllSearch", new { IsQuickSearch = true, SrchQuickSearch = name }))["items"][0]["orientationCode"];
        var fileCode = (int)(await _api.Get($"api/Orientation/GetOrientationFiles/{id}")).Single()["orientationFileCode"];
        await _api.Post("api/Orientation/SaveOrientationsQuestion", new[] { new { OrientationCode = id, QuestionTemplateCode = 1, FileCode = fileCode, IsSelected = true }, new { OrientationCode = id, QuestionTemplateCode = 2, FileCode = fileCode, IsSelected = true } });
        return id;
    }

    /// <summary>
    /// A null scalar stays null instead of becoming a string.
    /// </summary>
    private string Query(string sql) => _api.Sql("AdditionalHR", sql)?.ToString();

    // The ERP's rows that no job creates: the branch, an employee with a user, a rule filter that selects him, the question
    // types, templates and answers, and the share-survey e-mail template.
    private async Task Seed()
    {
        // Any request first creates the tables, which the inserts below need.
        await _api.Get("api/SurveyType");
        // The branch's DCenterFolderName "Main" is the folder name the media paths use.
        _api.Sql("DALTATO.ERP_Client", "INSERT OR IGNORE INTO Branches (BranchId, Name, DCenterFolderName) VALUES (1, 'Main', 'Main')");
        // The employee is hired two days before today, so he falls within the hiring-date window
        // used above. The rule filter's EmployeeFilter is an SQL fragment matching department D1.
        // Question 1's closed answer is 1, question 2's true choice is answer 2, and template 508
        // supplies the survey notification's subject.
        _api.Sql("AdditionalHR", $@"INSERT OR IGNORE INTO Employees (EmployeeCode, Name, Arabic_Name, EMail, DepartmentCode, HiringDate, BirthDate, ResignationDate) VALUES (10, 'Sara', 'سارة', 'sara@example.com', 'D1', '{DateTime.Today.AddDays(-2):yyyy-MM-dd HH:mm:ss}', '1990-01-01', '2112-12-12');
            INSERT OR IGNORE INTO SecurityUser (SecurityUserCode, Name, Arabic_Name, Email, EmployeeCode, IsActive, IsAdmin, IsEditable, RecieveEmailNotifications, RecruitResponsibleInterview, SecurityGroupCode, SecurityLevel) VALUES (5, 'sara', 'سارة', 'sara@example.com', 10, 1, 0, 0, 1, 0, 1, 1);
            INSERT OR IGNORE INTO EmployeeRuleFilter (EmployeeRuleFilterId, Name, Arabic_Name, EmployeeFilter, IsActive, DepartmentCodes, DivisionCodes, LevelCodes, LocationCodes, PositionCodes, SectionCodes, SecurityGroupCodes, FromDepartmentCode, ToDepartmentCode, FromDivisionCode, ToDivisionCode, FromPositionCode, ToPositionCode, FromSectionCode, ToSectionCode) VALUES (1, 'D1', 'D1', ' and emp.DepartmentCode = ''D1'' ', 1, '', '', '', '', '', '', '', '', '', '', '', '', '', '', '');
            INSERT OR IGNORE INTO Rec_QuestionType (QuestionTypeCode, Name, Arabic_Name) VALUES (2, 'Closed', 'مغلق'), (5, 'Multi choice', 'اختيار');
            INSERT OR IGNORE INTO Rec_QuestionTemplate (QuestionTemplateCode, QuestionTypeCode, QuestionKind, QuestionDescription, QuestionDescription_Arabic, QuestionGrade, IsDefaultForNewJob, Audit_CreationDate) VALUES (1, 2, 1, 'Is it clear?', 'واضح؟', 5, 0, '2026-01-01'), (2, 5, 1, 'Pick one', 'اختر', 3, 0, '2026-01-01');
            INSERT OR IGNORE INTO Rec_ClosedAnswer (ClosedAnswerCode, QuestionTemplateCode, AnswerValue) VALUES (1, 1, 1);
            INSERT OR IGNORE INTO Rec_MultiChoiceAnswer (MultiChoiceAnswerCode, QuestionTemplateCode, AnswerDescription, AnswerDescription_Arabic, IsTrue) VALUES (1, 2, 'A', 'أ', 0), (2, 2, 'B', 'ب', 1);
            INSERT OR IGNORE INTO EmailTemplateType (EmailTemplateTypeCode, Name, Arabic_Name, AppModuleCode, HaveUserAccount, IsEditable) VALUES (508, 'Share survey', 'مشاركة', 1, 1, 1);
            INSERT OR IGNORE INTO EmailTemplate (EmailTemplateCode, EmailTemplateTypeCode, Name, Arabic_Name, Subject, Body, MessageTemplate, IsDefault) VALUES (508, 508, 'Share', 'مشاركة', 'A new survey', 'Please answer', '', 1);");
    }
}
