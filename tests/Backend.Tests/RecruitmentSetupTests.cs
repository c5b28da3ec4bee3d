/*
 * Tests the recruitment set-up endpoints of the HR API end to end over HTTP. Each test creates
 * records with POST, reads them back through GET, list or search endpoints, changes them with PUT
 * and removes them with DELETE. xUnit builds one AdditionalHRApi per test class, so all tests here
 * share it, and rows one test creates stay visible to the others. Assertions that use Single
 * therefore depend on search text that no other test writes. Rows the API has no endpoint for are
 * written as raw SQL through Seed. Refusals are checked by the expected status code plus the
 * response's title or validation errors.
 */
using System.Net;
using System.Text;
using Xunit;

namespace Backend.Tests;

public class RecruitmentSetupTests : IClassFixture<AdditionalHRApi>
{
    private readonly AdditionalHRApi _api;
    /// <summary>
    /// Paging body for the first page of up to 50 rows. It is used where a search needs no filter
    /// and only has to contain a row this class created.
    /// </summary>
    private static readonly object AllRows = new { PagingRequest = new { PageNumber = 1, PageSize = 50 } };

    public RecruitmentSetupTests(AdditionalHRApi api) => _api = api;

    // The ERP's and the candidate portal's rows that no job of this program creates.
    private async Task Seed(string database, string sql)
    {
        // A request goes through the API, with branch 1 in the BranchId header, before any raw SQL
        // is run. The insert therefore only happens after the API has served a call.
        await _api.Send(HttpMethod.Get, "api/RecruitmentCommon/GetSymbol", headers: new Dictionary<string, string> { ["BranchId"] = "1" });
        // Runs the SQL directly against the named database. The inserts use SQLite's INSERT OR
        // IGNORE, so seeding the same candidate from several tests skips keys that already exist
        // instead of failing.
        _api.Sql(database, sql);
    }

    // A candidate as the candidate portal stores one, with the ERP's rows it refers to.
    private const string Candidate = @"INSERT OR IGNORE INTO Country VALUES (1, 'مصر', 'Egypt'); INSERT OR IGNORE INTO City VALUES (1, 'القاهرة', 1, 'Cairo');
        INSERT OR IGNORE INTO MaritalStatus VALUES (1, 'أعزب', 'Single'); INSERT OR IGNORE INTO Nationality (NationalityCode, Name) VALUES (1, 'Egyptian');
        INSERT OR IGNORE INTO Positions (PositionCode, Name, Arabic_Name) VALUES ('ACC1', 'Accountant', 'محاسب');
        INSERT OR IGNORE INTO ForeignerUser (ForeignerUserCode, ApproveTermsAndConditions, Arabic_Name, Email, IsActive, IsOffline, Name, Password, UserName)
            VALUES (1, 1, 'منى', 'mona@example.com', 1, 0, 'Mona', 'x', 'mona');
        INSERT OR IGNORE INTO Rec_RecruitEmployee (RecruitEmployeeCode, BirthDate, CityCode, CountryCode, ForeignerUserCode, GenderCode, IdentityNumber, MaritalCode, NationalityCode)
            VALUES (1, '1995-01-01', 1, 1, 1, 2, '2950101', 1, 1);";

    /// <summary>
    /// Endpoints return the saved entity, and the test reads its generated code. A refused call
    /// comes back with the expected status, and its "title" carries the message.
    /// </summary>
    [Fact]
    public async Task ACompanyDomainIsCreatedSearchedUpdatedAndDeleted()
    {
        var id = (int)(await _api.Post("api/CompanyDomain", new { Name = "Banking", Arabic_Name = "بنوك" }))["companyDomainCode"];

        await _api.Put($"api/CompanyDomain/{id}", new { Name = "Retail banking", Arabic_Name = "بنوك" });
        // Quick search finds the domain by its updated English name, so it searches the stored
        // row, not the one that was posted. Single needs "Retail" to match no other domain.
        var found = await _api.Post("api/CompanyDomain/GetCompanyDomainSearch", new { IsQuickSearch = true, SrchQuickSearch = "Retail" });
        Assert.Equal(id, (int)found["items"].Single()["companyDomainCode"]);
        // False because no applicant experience row points at this domain yet.
        // ACompanyDomainInAnApplicantsExperienceIsNotDeleted covers the true case.
        Assert.False((bool)await _api.Get($"api/CompanyDomain/IsCompanyDomainExistinJobs?id={id}"));

        await _api.Delete($"api/CompanyDomain/{id}");
        // A deleted code is read back as a 500 with the title "No data exists" rather than a 404.
        Assert.Equal("No data exists", (string)(await _api.Get($"api/CompanyDomain/{id}", HttpStatusCode.InternalServerError))["title"]);
    }

    [Fact]
    public async Task ACompanySizeIsListedAsItsRange()
    {
        var id = (int)(await _api.Post("api/CompanySize", new { FromSize = 10, ToSize = 50 }))["companySizeCode"];
        await _api.Put($"api/CompanySize/{id}", new { FromSize = 10, ToSize = 100 });
        // The identical update is sent a second time, and it must still succeed.
        await _api.Put($"api/CompanySize/{id}", new { FromSize = 10, ToSize = 100 });

        var list = await _api.Send(HttpMethod.Get, "api/CompanySize/GetCompanySizeList", headers: new Dictionary<string, string> { ["Culture"] = "en" });
        // The description is built from the stored range and includes a leading space. With
        // FromSize 10 and ToSize 100 under Culture "en" it reads " From 10 To 100".
        Assert.Equal(" From 10 To 100", (string)list.Single(s => (int)s["companySizeCode"] == id)["fromToDesc"]);
        await _api.Delete($"api/CompanySize/{id}");
    }

    [Fact]
    public async Task TheEndorsementIsSavedAndReadAsTheFirst()
    {
        var id = (int)(await _api.Post("api/Endorsement", new { Endorsement = "I confirm", Arabic_Endorsement = "أقر" }))["endorsementCode"];
        // Only the PUT sends CreatedBy. The read below checks modifiedBy, which comes back as 1.
        await _api.Put($"api/Endorsement/{id}", new { Endorsement = "I confirm the data", Arabic_Endorsement = "أقر", CreatedBy = 1 });

        // No other test creates an endorsement, so the first endorsement is the one just updated.
        var first = await _api.Get("api/Endorsement/GetFirstEndorsement");
        Assert.Equal(("I confirm the data", 1), ((string)first["endorsement"], (int)first["modifiedBy"]));
    }

    [Fact]
    public async Task AnInterviewStageIsCreatedSearchedAndDeleted()
    {
        // NeedInvatition is spelled as the API's property name. Without that spelling the flag
        // would not bind.
        var stage = new { Name = "Technical", Arabic_Name = "فنية", Subject = "Invitation", Body = "Dear candidate", NeedInvatition = true };
        var id = (int)(await _api.Post("api/JobApplySteps", stage))["personalInterviewStageCode"];

        Assert.True((bool)(await _api.Get($"api/JobApplySteps/{id}"))["needInvatition"]);
        // The update leaves out NeedInvatition and changes only the body text.
        await _api.Put($"api/JobApplySteps/{id}", new { stage.Name, stage.Arabic_Name, stage.Subject, Body = "Dear applicant" });
        // "Dear" appears only in Subject/Body, not in the names, so this quick search matches on
        // the body text as well.
        var found = await _api.Post("api/JobApplySteps/GetPersonalInterviewStagessSearch", new { IsQuickSearch = true, SrchQuickSearch = "Dear" });
        Assert.Contains(found["items"], s => (int)s["personalInterviewStageCode"] == id);

        await _api.Delete($"api/JobApplySteps/{id}");
        await _api.Get($"api/JobApplySteps/{id}", HttpStatusCode.InternalServerError);
    }

    [Fact]
    public async Task AnEvaluationParameterKeepsItsChoicesAndInterviewStages()
    {
        // Parameter type 1 is seeded because the API has no endpoint to create parameter types.
        await Seed("AdditionalHR", "INSERT OR IGNORE INTO Rec_ParameterType VALUES (1, 'اختيارات', 1, 'Choices')");
        Assert.Equal("Choices", (string)(await _api.Get("api/EvaluationParameter/GetParameterTypes"))[0]["name"]);
        var stage = (int)(await _api.Post("api/JobApplySteps", new { Name = "HR", Arabic_Name = "موارد", Subject = "s", Body = "b" }))["personalInterviewStageCode"];

        var parameter = new
        {
            Name = "Attitude", Arabic_Name = "السلوك", IsActive = true, ParameterTypeCode = 1,
            EvaluationParameterChoice = new[] { new { Description = "Good", IsTrue = true }, new { Description = "Bad", IsTrue = false } },
            EvaluationInterviewStages = new[] { new { PersonalInterviewStageCode = stage } },
        };
        var id = (int)(await _api.Post("api/EvaluationParameter", parameter))["evaluationParameterCode"];

        // The parameter is linked to the new stage, so it comes back for that stage and type 1
        // flagged isParameterUsed.
        var forStage = await _api.Get($"api/EvaluationParameter/GetEvaluationParameterForInterviewStage?parameterTypeCode=1&personalInterviewStageCode={stage}");
        Assert.True((bool)forStage.Single(p => (int)p["evaluationParameterCode"] == id)["isParameterUsed"]);
        var stored = await _api.Get($"api/EvaluationParameter/{id}");
        // Choices come back in the order they were posted.
        Assert.Equal(new[] { "Good", "Bad" }, stored["evaluationParameterChoice"].Select(c => (string)c["description"]));

        // The update sends one choice and no interview stages, and switches IsActive off.
        await _api.Put($"api/EvaluationParameter/{id}", new { EvaluationParameterCode = id, parameter.Name, parameter.Arabic_Name, IsActive = false, ParameterTypeCode = 1,
            EvaluationParameterChoice = new[] { new { Description = "Fair", IsTrue = true } } });
        stored = await _api.Get($"api/EvaluationParameter/{id}");
        // Only "Fair" is left, so the update replaced the choice list rather than adding to it.
        Assert.Equal((false, "Fair"), ((bool)stored["isActive"], (string)stored["evaluationParameterChoice"].Single()["description"]));
        // The delete is answered with 409 Conflict; the test asserts only that status.
        await _api.Delete($"api/EvaluationParameter/{id}", HttpStatusCode.Conflict);
    }

    [Fact]
    public async Task AJobCategoryListsItsJobsAndIsKeptWhileJobsUseIt()
    {
        var id = (int)(await _api.Post("api/JobCategory", new { Name = "Engineering", Arabic_Name = "هندسة" }))["jobCategoryCode"];
        // Position ENG1 is pointed at the new category with plain INSERT. Running this seed a
        // second time on the shared database would fail on the duplicate position code.
        await Seed("AdditionalHR", $"INSERT INTO Positions (PositionCode, Name, Arabic_Name, JobCategoryCode) VALUES ('ENG1', 'Engineer', 'مهندس', {id})");

        Assert.Contains(await _api.Get("api/JobCategory/GetJobCategoryList"), c => (int)c["jobCategoryCode"] == id);
        // With Culture "ar" the job list reports the category's Arabic name.
        var job = (await _api.Send(HttpMethod.Get, "api/JobCategory/GetAllJobsList", headers: new Dictionary<string, string> { ["Culture"] = "ar" })).Single(p => (string)p["positionCode"] == "ENG1");
        Assert.Equal((id, "هندسة"), ((int)job["jobCategoryCode"], (string)job["jobCategoryName"]));
        var refused = await _api.Delete($"api/JobCategory/{id}", HttpStatusCode.InternalServerError);
        Assert.Equal("This job category is related to jobs and cannot be deleted", (string)refused["title"]);
    }

    [Fact]
    public async Task JobOfferParametersAreOrderedInTheirGroup()
    {
        var group = (int)(await _api.Post("api/JobOfferParameterGroup", new { Name = "Allowances", Arabic_Name = "بدلات" }))["jobOfferParameterGroupCode"];
        // Builds each parameter in the same group. Only name and order differ between calls.
        object Parameter(string name, int order) => new { Name = name, Arabic_Name = name + "ع", ParameterType = 1, OrderNo = order, IsActive = true, JobOfferParameterGroupCode = group };
        var housing = (int)(await _api.Post("api/JobOfferParameter", Parameter("Housing", 1)))["jobOfferParameterCode"];
        var transport = (int)(await _api.Post("api/JobOfferParameter", Parameter("Transport", 2)))["jobOfferParameterCode"];
        var phone = (int)(await _api.Post("api/JobOfferParameter", Parameter("Phone", 3)))["jobOfferParameterCode"];
        // Orders 1, 2 and 3 are taken, so the next free order is the highest plus one: 3 + 1 = 4.
        Assert.Equal(4, (int)await _api.Get($"api/JobOfferParameter/GetMaxOrderNo?jobOfferParameterGroupCode={group}"));

        // Stored in the order 3, 2, 1: the first page of two is cut from the sorted rows.
        await _api.Post("api/JobOfferParameter/UpdateSorting", new[] { new { JobOfferParameterCode = housing, OrderNo = 3 }, new { JobOfferParameterCode = phone, OrderNo = 1 } });
        // After the resort phone has 1, transport keeps 2 and housing has 3. A page size of 2
        // therefore returns phone then transport, and housing falls on page two.
        var sorted = await _api.Post("api/JobOfferParameter/SortingJobGroupParameter_Read", new { JobOfferParameterGroupCode = group, PagingRequest = new { PageNumber = 1, PageSize = 2 } });
        Assert.Equal(new[] { phone, transport }, sorted["items"].Select(p => (int)p["jobOfferParameterCode"]));
        Assert.Contains(await _api.Get("api/JobOfferParameter/GetActiveJobOfferParameters"), p => (int)p["jobOfferParameterCode"] == housing);

        // Order 1 now belongs to phone after the resort, so a new parameter with order 1 is
        // refused.
        var clash = await _api.Post("api/JobOfferParameter", Parameter("Food", 1), HttpStatusCode.InternalServerError);
        Assert.Equal("Order number already exists", (string)clash["title"]);
        // Saving transport with its own order 2 is accepted, so a parameter's own order does not
        // clash with itself.
        await _api.Put($"api/JobOfferParameter/{transport}", Parameter("Transport", 2));
        await _api.Delete($"api/JobOfferParameter/{housing}");
        await _api.Get($"api/JobOfferParameter/{housing}", HttpStatusCode.InternalServerError);
    }

    [Fact]
    public async Task AJobOfferParameterGroupIsRenamedAndDeleted()
    {
        var id = (int)(await _api.Post("api/JobOfferParameterGroup", new { Name = "Benefits", Arabic_Name = "مزايا" }))["jobOfferParameterGroupCode"];
        await _api.Put($"api/JobOfferParameterGroup/{id}", new { Name = "Other benefits", Arabic_Name = "مزايا أخرى" });

        Assert.Equal("Other benefits", (string)(await _api.Get($"api/JobOfferParameterGroup/{id}"))["name"]);
        Assert.Contains(await _api.Get("api/JobOfferParameterGroup"), g => (int)g["jobOfferParameterGroupCode"] == id);
        // An unfiltered search must also list the renamed group within its first 50 rows.
        Assert.Contains((await _api.Post("api/JobOfferParameterGroup/GetJobOfferParameterGroupSearch", AllRows))["items"], g => (int)g["jobOfferParameterGroupCode"] == id);
        await _api.Delete($"api/JobOfferParameterGroup/{id}");
        await _api.Get($"api/JobOfferParameterGroup/{id}", HttpStatusCode.InternalServerError);
    }

    [Fact]
    public async Task AJobRoleIsCreatedAndFoundByItsArabicName()
    {
        var id = (int)(await _api.Post("api/JobRole", new { Name = "Team lead", Arabic_Name = "قائد فريق" }))["jobRoleCode"];

        // Quick search also matches the Arabic name, here by a partial word. Single needs no other
        // role to contain it.
        var found = await _api.Post("api/JobRole/GetJobRoleSearch", new { IsQuickSearch = true, SrchQuickSearch = "قائد" });
        Assert.Equal(id, (int)found["items"].Single()["jobRoleCode"]);
        await _api.Delete($"api/JobRole/{id}");
    }

    [Fact]
    public async Task AJobTypeIsUpdatedWithItsCreationKept()
    {
        var id = (int)(await _api.Post("api/JobType", new { Name = "Full time", Arabic_Name = "دوام كامل" }))["jobTypeCode"];
        await _api.Put($"api/JobType/{id}", new { Name = "Part time", Arabic_Name = "دوام جزئي" });

        var stored = await _api.Get($"api/JobType/{id}");
        // The PUT sends no audit fields. createdBy still reads 1 after the update, and modifiedBy
        // is 1.
        Assert.Equal(("Part time", 1, 1), ((string)stored["name"], (int)stored["audit"]["createdBy"], (int)stored["audit"]["modifiedBy"]));
        await _api.Delete($"api/JobType/{id}");
    }

    [Fact]
    public async Task AVisaStatusIsListedAndDeleted()
    {
        var id = (int)(await _api.Post("api/VisaStatus", new { Name = "Transferable", Arabic_Name = "قابلة للنقل" }))["visaStatusCode"];

        Assert.Contains(await _api.Get("api/VisaStatus"), v => (int)v["visaStatusCode"] == id);
        await _api.Delete($"api/VisaStatus/{id}");
        // Deleting a code that is already gone is answered with 500.
        await _api.Delete($"api/VisaStatus/{id}", HttpStatusCode.InternalServerError);
    }

    [Fact]
    public async Task AWorkSiteIsShownWithItsCountryAndCity()
    {
        // The candidate seed also brings in Egypt and Cairo with code 1, which the site refers to.
        // The location row is added on top.
        await Seed("AdditionalHR", Candidate + "INSERT OR IGNORE INTO Location (LocationCode, Name) VALUES (1, 'Main');");
        var site = new { Name = "Head office", Arabic_Name = "المقر", WorkSiteAddress = "Tahrir St.", CountryCode = 1, CityCode = 1, LocationCode = 1 };
        var id = (int)(await _api.Post("api/WorkSite", site))["workSiteCode"];

        // Searching "Cairo" matches the city's English name, and each row carries the joined
        // country and city names.
        var row = (await _api.Post("api/WorkSite/GetWorkSiteSearch", new { IsQuickSearch = true, SrchQuickSearch = "Cairo" }))["items"].Single();
        Assert.Equal((id, "Egypt", "القاهرة"), ((int)row["workSiteCode"], (string)row["countryNavigationName"], (string)row["cityNavigationArabic_Name"]));
        // Anonymous types support a with expression, so this sends the same site with only the
        // address changed.
        await _api.Put($"api/WorkSite/{id}", site with { WorkSiteAddress = "Nile St." });
        Assert.Equal("Nile St.", (string)(await _api.Get("api/WorkSite/GetWorkSiteList")).Single(w => (int)w["workSiteCode"] == id)["workSiteAddress"]);
        await _api.Delete($"api/WorkSite/{id}");
    }

    [Fact]
    public async Task RecruitmentLookupsListTheirFixedValues()
    {
        // Killer-question statuses are coded 1 to 3, while evaluation statuses are coded 0 to 2.
        Assert.Equal(new[] { 1, 2, 3 }, (await _api.Get("api/RecruitmentCommon/GetKillerQuestionStatus")).Select(s => (int)s["lookupCode"]));
        Assert.Equal(new[] { 0, 1, 2 }, (await _api.Get("api/RecruitmentCommon/GetEvaluationStatus")).Select(s => (int)s["lookupCode"]));
        Assert.Equal("Pending", (string)(await _api.Get("api/RecruitmentCommon/GetResultStatus")).Last()["lookupName"]);
        Assert.Equal("Star", (string)(await _api.Get("api/RecruitmentCommon/GetSymbol"))[0]["symbolName"]);
        // Enumerable.Range(2, 9) yields 2 up to 10, so the rating choices run from 2 through 10.
        Assert.Equal(Enumerable.Range(2, 9), (await _api.Get("api/RecruitmentCommon/GetRatingNumber")).Select(s => (int)s["lookupCode"]));
    }

    [Fact]
    public async Task QuestionTemplatesAreFoundByTypeAndKeepTheirAnswers()
    {
        await Seed("AdditionalHR", "INSERT OR IGNORE INTO Rec_QuestionType VALUES (1, 'مفتوح', 'Open'), (2, 'مغلق', 'Closed')");
        Assert.Equal(new[] { "Open", "Closed" }, (await _api.Get("api/QuestionTemplate/GetAllQuestionTypesList")).Select(t => (string)t["name"]));
        // Searches by question type and expects exactly one template of that type. Each type is
        // added only once in this test, and the closed question in the validator test is rejected,
        // not stored.
        async Task<int> FindCode(int type) => (int)(await _api.Post("api/QuestionTemplate/GetQuestionTemplatesSearch", new { QuestionTypeCode = type }))["items"].Single()["questionTemplateCode"];

        var open = new { QuestionDescription = "Why us?", QuestionDescription_Arabic = "لماذا نحن؟", QuestionTypeCode = 1, QuestionKind = 1, IsActive = true };
        await _api.Post("api/QuestionTemplate", open);
        var openCode = await FindCode(1);
        Assert.Equal("لماذا نحن؟", (string)(await _api.Get($"api/QuestionTemplate/GetOpenQuestion?id={openCode}"))["questionDescription_Arabic"]);
        // Posting the same open question again is refused as a duplicate description.
        Assert.Equal("Question description already exists", (string)(await _api.Post("api/QuestionTemplate", open, HttpStatusCode.InternalServerError))["title"]);

        var closed = new { QuestionDescription = "Can you travel?", QuestionDescription_Arabic = "هل تسافر؟", QuestionTypeCode = 2, QuestionKind = 2, QuestionGrade = 5, AnswerValue = 1 };
        await _api.Post("api/QuestionTemplate/AddClosedQuestion", closed);
        var closedCode = await FindCode(2);
        // A closed question is stored with a separate answer row. Its code is read here so the
        // edit below can target the same row.
        var answerCode = (int)(await _api.Get($"api/QuestionTemplate/GetClosedQuestion?id={closedCode}"))["closedAnswerCode"];
        await _api.Post("api/QuestionTemplate/EditClosedQuestion", new { QuestionTemplateCode = closedCode, ClosedAnswerCode = answerCode, closed.QuestionDescription,
            closed.QuestionDescription_Arabic, closed.QuestionTypeCode, closed.QuestionKind, QuestionGrade = 8, AnswerValue = 2 });
        var stored = await _api.Get($"api/QuestionTemplate/GetClosedQuestion?id={closedCode}");
        // The edit keeps the answer row's code and overwrites value 1 with 2 and grade 5 with 8.
        Assert.Equal((answerCode, 2, 8), ((int)stored["closedAnswerCode"], (int)stored["answerValue"], (int)stored["questionGrade"]));

        Assert.Equal(1, (int)await _api.Get($"api/QuestionTemplate/CanRemoveQuestionTemplate?id={closedCode}"));
        await _api.Delete($"api/QuestionTemplate/{closedCode}");
        await _api.Get($"api/QuestionTemplate/{closedCode}", HttpStatusCode.InternalServerError);
    }

    [Fact]
    public async Task ARequiredFileIsStoredWithItsContent()
    {
        // The file endpoints need branch 1, with a folder name, in the ERP client database, and
        // the calls below send its BranchId header.
        await Seed("DALTATO.ERP_Client", "INSERT OR IGNORE INTO Branches (BranchId, Name, DCenterFolderName) VALUES (1, 'Main', 'Main')");
        var file = new { Name = "Passport", Arabic_Name = "جواز السفر", FileName = "passport.txt", Content = Encoding.UTF8.GetBytes("scan") };
        var id = (int)(await _api.Send(HttpMethod.Post, "api/RecruitRequiredFile", file, headers: new Dictionary<string, string> { ["BranchId"] = "1" }))["recruitRequiredFileCode"];

        var stored = await _api.Send(HttpMethod.Get, $"api/RecruitRequiredFile/{id}", headers: new Dictionary<string, string> { ["BranchId"] = "1" });
        // The bytes posted as "scan" come back unchanged, and UTF-8 decoding turns them back into
        // the same text.
        Assert.Equal(("Passport", "scan"), ((string)stored["name"], Encoding.UTF8.GetString((byte[])stored["content"])));
        Assert.Contains((await _api.Post("api/RecruitRequiredFile/GetRecruitRequiredFilesSearch", new { IsQuickSearch = true, SrchQuickSearch = "جواز" }))["items"], f => (int)f["recruitRequiredFileCode"] == id);
        await _api.Send(HttpMethod.Delete, $"api/RecruitRequiredFile/{id}", headers: new Dictionary<string, string> { ["BranchId"] = "1" });
        await _api.Get($"api/RecruitRequiredFile/{id}", HttpStatusCode.InternalServerError);
    }

    [Fact]
    public async Task CandidatesOfUndeclaredPositionsAreListedByPosition()
    {
        // Candidate 1 is recorded for position ACC1 without having applied for a job.
        await Seed("AdditionalHR", Candidate + "INSERT INTO Rec_RecruitEmployeeUndeclaredPosition (IsAppliedForJob, PositionCode, RecruitEmployeeCode) VALUES (0, 'ACC1', 1);");

        Assert.Equal("ACC1", (string)(await _api.Get("api/UndeclaredPosition/GetUndeclaredPosition")).Single()["positionCode"]);
        var search = new { PositionCode = "ACC1", IsQuickSearch = true, SrchQuickSearch = "mona@" };
        // The search is narrowed by position and by a quick search on part of the e-mail. With
        // Culture "en" the country is given by its English name.
        var candidate = (await _api.Send(HttpMethod.Post, "api/UndeclaredPosition/CandidatesUndeclaredPosition", search, headers: new Dictionary<string, string> { ["Culture"] = "en" }))["items"].Single();
        Assert.Equal(("Mona", "Egypt"), ((string)candidate["name"], (string)candidate["countryName"]));
        // A position with no candidates gives an empty page rather than an error.
        Assert.Empty((await _api.Post("api/UndeclaredPosition/CandidatesUndeclaredPosition", new { PositionCode = "ENG9" }))["items"]);
        Assert.False((bool)(await _api.Get("api/UndeclaredPosition/GetAllRecruitEmployeeUndeclaredPosition?recruitEmployeeCode=1")).Single()["isAppliedForJob"]);

        // Job 99 does not exist, so applying to it fails with "No data exists" instead of creating
        // an application.
        var unknownJob = await _api.Post("api/UndeclaredPosition/ApplyForJobOfUndeclaredPosition", new { RecruitEmployeeCode = 1, RecruitJobCode = 99 }, HttpStatusCode.InternalServerError);
        Assert.Equal("No data exists", (string)unknownJob["title"]);
    }

    [Fact]
    public async Task ACompanyDomainInAnApplicantsExperienceIsNotDeleted()
    {
        var id = (int)(await _api.Post("api/CompanyDomain", new { Name = "Hotels", Arabic_Name = "فنادق" }))["companyDomainCode"];
        // An applicant's experience row now refers to the new domain.
        await Seed("AdditionalHR", Candidate + $"INSERT INTO Rec_RecruitEmployeeExperiance (CompanyDomainCode, CompanyName, FromDate, RecruitEmployeeCode, TillNow) VALUES ({id}, 'Nile Hotel', '2020-01-01', 1, 1);");

        // The check returns true for a domain used in applicant experience, so "jobs" here
        // includes applicant experience.
        Assert.True((bool)await _api.Get($"api/CompanyDomain/IsCompanyDomainExistinJobs?id={id}"));
        var refused = await _api.Delete($"api/CompanyDomain/{id}", HttpStatusCode.InternalServerError);
        Assert.Equal("This company domain is related to jobs and cannot be deleted", (string)refused["title"]);
        // The refused delete left the domain in place and still readable.
        Assert.Equal("Hotels", (string)(await _api.Get($"api/CompanyDomain/{id}"))["name"]);
    }

    [Fact]
    public async Task SetUpInputIsCheckedByItsValidator()
    {
        // Validation failures come back as 400 with messages keyed by the property name. An empty
        // Name counts as missing.
        var noName = await _api.Post("api/CompanyDomain", new { Name = "", Arabic_Name = "بنوك" }, HttpStatusCode.BadRequest);
        Assert.Equal("Name is required", (string)noName["errors"]["Name"].Single());
        // 101 characters is one over the limit of 100.
        var longName = await _api.Post("api/JobType", new { Name = new string('x', 101), Arabic_Name = "دوام" }, HttpStatusCode.BadRequest);
        Assert.Equal("Name exceeded the maximum length of 100 characters", (string)longName["errors"]["Name"].Single());
        // Leaving out CountryCode is reported under that key with its own message.
        var noCountry = await _api.Post("api/WorkSite", new { Name = "Branch", Arabic_Name = "فرع", WorkSiteAddress = "a", CityCode = 1 }, HttpStatusCode.BadRequest);
        Assert.Equal("Country is required", (string)noCountry["errors"]["CountryCode"].Single());

        var closed = new { QuestionDescription = "Relocate?", QuestionDescription_Arabic = "انتقال؟", QuestionTypeCode = 2, QuestionKind = 2, AnswerValue = 0 };
        var ungraded = await _api.Post("api/QuestionTemplate/AddClosedQuestion", closed, HttpStatusCode.BadRequest);
        // AnswerValue 0 is reported as missing, like the absent QuestionGrade. Both errors come
        // back from a single request.
        Assert.Equal(("Answer is required", "Question grade is required"), ((string)ungraded["errors"]["AnswerValue"].Single(), (string)ungraded["errors"]["QuestionGrade"].Single()));
    }
}
