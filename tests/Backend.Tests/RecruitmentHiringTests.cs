/*
 * Drives the recruitment API over HTTP through the shared MailApi fixture, and checks each step in
 * three places: the JSON replies, direct queries on the AdditionalHR tables, and the mails caught
 * by the sink. Every test calls SeedErp first, so any test can run alone or first. SetUp, NewJob,
 * NewCv and Applied build a category, work site, stage, job, CV and application through the API
 * and return the integer codes that later calls pass back. One fixture and its data are shared by
 * all tests of the class, so each test uses its own names, sites and e-mail addresses, which keeps
 * its Single() and count checks apart from rows other tests leave. Refusals are asserted by
 * passing the expected status code and reading the error text from the reply's title.
 */
using System.Net;
using System.Text;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Backend.Tests;

// The recruitment hiring jobs of API.AdditionalHR, run as a user would: a job is opened with its questions and
// stages, a candidate's CV is stored and applies, is evaluated, invited, interviewed, offered the job and hired,
// and the dashboard counts it. The mail settings point at the SMTP sink beside the program, where the mails land.
public class RecruitmentHiringTests : IClassFixture<MailApi>
{
    /// <summary>
    /// One instance serves every test in the class, so database rows, stored files and caught mails
    /// persist from one test to the next.
    /// </summary>
    private readonly MailApi _api;
    /// <summary>
    /// Paging sent with every search here: page one, ten rows, which must be enough to hold the row
    /// a test looks for.
    /// </summary>
    private static readonly object Page = new { PageNumber = 1, PageSize = 10 };

    public RecruitmentHiringTests(MailApi api) => _api = api;

    // What the ERP owns and no job here creates: the branch, a position, lookups, mail settings, e-mail templates and a user.
    private async Task SeedErp()
    {
        // Seeding is skipped only when the database file exists and Positions holds exactly the
        // one seeded row. The count comes back as a boxed long, so it is compared with 1L. Because
        // of this check, the inserts below run once for all tests even though each test calls this
        // method.
        if (File.Exists(Path.Combine(_api.Folder, "AdditionalHR.db")) && _api.Sql("AdditionalHR", "SELECT COUNT(*) FROM Positions").Equals(1L)) return;
        // The reply is not read; the request only has to run before the direct inserts that
        // follow.
        await _api.Get("api/RecruitJob/GetOnlineJobs");
        // Branch 1's folder name 'DC1' is the folder that appears in the file URLs and the
        // temporary archive path used later.
        _api.Sql("DALTATO.ERP_Client", "INSERT INTO Branches(BranchId, Name, Arabic_Name, DCenterFolderName) VALUES (1,'Main','رئيسي','DC1')");
        // This overload also takes the fixture's mail settings along with the rows. The mail
        // checks later look up mails by these template subjects: 'Passed', 'Not passed',
        // 'Interview stage', 'Hired' and 'Our offer' as an offer body. The stage template's
        // placeholders are filled per candidate, for example 'Hala is to be interviewed at the
        // Sales interview stage, 1 of 1'. Security user 1 starts with RecruitResponsibleInterview
        // 0, which the first test changes to 1.
        _api.Sql("AdditionalHR", _api.MailSettings, @"INSERT INTO Positions(PositionCode, Name, Arabic_Name) VALUES ('P1','Accountant','محاسب');
            INSERT INTO Contract(ContractCode, Name, Arabic_Name) VALUES (1,'Full time','دوام');
            INSERT INTO Country(CountryCode, Name, Arabic_Name) VALUES (1,'Egypt','مصر');
            INSERT INTO City(CityCode, Name, Arabic_Name, CountryCode) VALUES (1,'Cairo','القاهرة',1);
            INSERT INTO Nationality(NationalityCode, Name, Arabic_Name) VALUES (1,'Egyptian','مصري');
            INSERT INTO MaritalStatus(MaritalCode, Name, Arabic_Name) VALUES (1,'Single','أعزب');
            INSERT INTO Location(LocationCode, Name, Arabic_Name) VALUES (1,'Main','رئيسي');
            INSERT INTO Rec_QuestionType(QuestionTypeCode, Name, Arabic_Name) VALUES (1,'General','عام');
            INSERT INTO Rec_ParameterType(ParameterTypeCode, Name, Arabic_Name, IsActive) VALUES (1,'Degree','درجة',1);
            INSERT INTO Rec_QuestionTemplate(QuestionTemplateCode, QuestionTypeCode, QuestionKind, QuestionDescription, QuestionDescription_Arabic, QuestionGrade, IsDefaultForNewJob, IsActive, IsDefaultForPMS, Audit_CreatedBy, Audit_CreationDate) VALUES (1,1,1,'Why us?','لماذا نحن',5,0,1,0,1,'2026-01-01');
            INSERT INTO Rec_ContactType(ContactTypeCode, Name, Arabic_Name) VALUES (1,'Mobile','جوال');
            INSERT INTO EmailTemplateType(EmailTemplateTypeCode, AppModuleCode, Name, Arabic_Name, HaveUserAccount, IsEditable) VALUES (174,1,'Passed','نجح',0,0), (175,1,'Failed','رسب',0,0), (325,1,'Stage','مرحلة',0,0), (59,1,'Hired','تعيين',0,0), (46,1,'Offer','عرض',0,0);
            INSERT INTO EmailTemplate(EmailTemplateCode, Name, Arabic_Name, EmailTemplateTypeCode, Subject, Body, IsDefault, MessageTemplate) VALUES (1,'Passed','نجح',174,'Passed','Dear candidate',1,''), (2,'Hired','تعيين',59,'Hired','Welcome',1,''), (3,'Offer','عرض',46,'Offer','Our offer',1,''),
                (4,'Failed','رسب',175,'Not passed','Sorry',1,''), (5,'Stage','مرحلة',325,'Interview stage','@Model.CandidateName is to be interviewed at the @Model.StageName stage, @Model.StageNumber of @Model.StageCount',1,'');
            INSERT INTO SecurityUser(SecurityUserCode, Name, Arabic_Name, UserName, Email, IsActive, IsAdmin, IsEditable, RecieveEmailNotifications, RecruitResponsibleInterview, SecurityGroupCode, SecurityLevel) VALUES (1,'Admin','مدير','admin','admin@example.com',1,1,1,0,0,1,1);");
    }

    // A job category, a work site and an interview stage, as the recruitment set-up jobs make them.
    private async Task<(int Category, int Site, int Stage)> SetUp(string name, string site, bool needInvitation)
    {
        // Each set-up endpoint replies with the created entity, and its generated code is read
        // from the named property.
        var category = (int)(await _api.Post("api/JobCategory", new { Name = name, Arabic_Name = name }))["jobCategoryCode"];
        var workSite = (int)(await _api.Post("api/WorkSite", new { Name = site, Arabic_Name = site, CountryCode = 1, CityCode = 1, LocationCode = 1, WorkSiteAddress = "Main st", PostalCode = "11" }))["workSiteCode"];
        // The stage's body template is rendered per candidate: 'Dear @Model.CandidateName' becomes
        // 'Dear Sara Ali' in the first test. The name gets ' interview' appended, and the stage
        // e-mail uses it as StageName. The needInvitation flag decides whether entering the stage
        // waits for an invitation or creates its detail row at once.
        var stage = (int)(await _api.Post("api/JobApplySteps", new { Name = name + " interview", Arabic_Name = name, Subject = "Invitation", Body = "Dear @Model.CandidateName", NeedInvatition = needInvitation }))["personalInterviewStageCode"];
        return (category, workSite, stage);
    }

    /// <summary>
    /// Every job uses the seeded position P1 and contract 1 and has one stage at step 1, with user
    /// "1" (the seeded admin) as interviewer. A fresh work site per SetUp keeps jobs from different
    /// tests apart, because an active position cannot be opened twice on the same site.
    /// </summary>
    private static object NewJob(int category, int site, int stage) => new { JobCategoryCode = category, PositionCode = "P1", ContractCode = 1, WorkSiteCode = site, GenderCode = 1, JobDescription = "Books",
        LastApplayDate = "2027-01-01", RecruitJobStages = new[] { new { PersonalInterviewStageCode = stage, StepNumber = 1, UserCodeResponsibleInterview = "1" } } };

    /// <summary>
    /// Returns both the CV code and the code of the candidate account made with it; most later
    /// calls need the second. When cvFile is given, it names a file already put in the temporary
    /// archive.
    /// </summary>
    private async Task<(int Cv, int Candidate)> NewCv(string name, string email, string cvFile = null)
    {
        // This endpoint replies with the bare new code rather than an object, hence the direct
        // cast.
        var cv = (int)await _api.Post("api/CVBank", new { Name = name, Arabic_Name = name, Email = email, PhoneNumber = "0500", IdentityNumber = "123", GenderCode = 2,
            ForeignerUserPassword = "x", BirthDate = "1995-01-01", CityCode = 1, CountryCode = 1, MaritalCode = 1, NationalityCode = 1, CVFilePath = cvFile });
        // The candidate code is not in the create reply, so it is read back from the stored CV.
        return (cv, (int)(await _api.Get($"api/CVBank/{cv}"))["foreignerUserCode"]);
    }

    /// <summary>
    /// Follows one candidate through every recruitment step in order. Each step reuses codes
    /// produced by the one before: the job, CV, candidate, application, applying stage, interview
    /// slot and offer.
    /// </summary>
    [Fact]
    public async Task AJobRunsFromOpeningToHiringAndTheDashboardCountsIt()
    {
        await SeedErp();
        // RecruitJob: the job is opened on its stage (set-up jobs give category, work site and stage).
        var (category, site, stage) = await SetUp("Finance", "HQ", true);
        var job = (int)(await _api.Post("api/RecruitJob", NewJob(category, site, stage)))["recruitJobCode"];
        var opened = await _api.Get($"api/RecruitJob/{job}");
        // The job is edited by changing one field of the object read back and sending it whole, so
        // the other fields keep their stored values.
        opened["jobDescription"] = "Books and taxes";
        await _api.Put($"api/RecruitJob/{job}", opened);
        Assert.Equal("Books and taxes", (string)(await _api.Get($"api/RecruitJob/{job}"))["jobDescription"]);
        // The search replies with a page object; matching rows are in its items array.
        Assert.Contains((await _api.Post("api/RecruitJob/GetRecruitJobSearch", new { PagingRequest = Page }))["items"], j => (int)j["recruitJobCode"] == job);
        // The job's single stage comes first in the list and is marked selected because it was
        // given in RecruitJobStages.
        Assert.True((bool)(await _api.Get($"api/RecruitJob/GetPersonalInterviewStagesRecJob?recruitJobCode={job}"))[0]["isSelected"]);
        // Publishing is done through a GET. Only after it does the job appear among the online
        // jobs.
        await _api.Get($"api/RecruitJob/PublishOnline?recruitJobCode={job}");
        Assert.Contains(await _api.Get("api/RecruitJob/GetOnlineJobs"), j => (int)j["recruitJobCode"] == job);
        // The site name is built from the seeded country and city Arabic names plus the work
        // site's address: 'مصر', 'القاهرة' and 'Main st' joined by ' - '.
        Assert.Equal("مصر - القاهرة - Main st", (string)(await _api.Get($"api/RecruitJob/GetJobDetails/{job}"))["workSiteName"]);

        // RecruitJobQuestion: a question from a template.
        await _api.Post("api/RecruitJobQuestion", new[] { new { RecruitJobCode = job, QuestionTemplateCode = 1, QuestionGrade = 5, QuestionTypeCode = 1, QuestionKind = 1 } });
        // Only the template code was posted, so the description 'Why us?' comes from question
        // template 1.
        Assert.Equal("Why us?", (string)(await _api.Get($"api/RecruitJobQuestion?recruitJobCode={job}"))[0]["questionDescription"]);
        // This endpoint replies with a bare number.
        Assert.Equal(1, (int)await _api.Get($"api/RecruitJobQuestion/GetRecruitJobQuestionsCount?recruitJobCode={job}"));

        // CVBank: the candidate's CV; the candidate applies (UndeclaredPosition's apply job).
        var (cv, candidate) = await NewCv("Sara Ali", "sara@example.com");
        Assert.Contains((await _api.Post("api/CVBank/GetCVBankSearch", new { PagingRequest = Page }))["items"], c => (string)c["email"] == "sara@example.com");
        // The edit changes only the phone, from 0500 to 0599. The next line shows the change
        // reaches the candidate's ForeignerUser row as well as the CV.
        await _api.Put("api/CVBank", new { RecruitEmployeeCode = cv, Name = "Sara Ali", Arabic_Name = "Sara Ali", Email = "sara@example.com", PhoneNumber = "0599", IdentityNumber = "123", GenderCode = 2,
            BirthDate = "1995-01-01", CityCode = 1, CountryCode = 1, MaritalCode = 1, NationalityCode = 1 });
        Assert.Equal("0599", _api.Sql("AdditionalHR", $"SELECT PhoneNumber FROM ForeignerUser WHERE ForeignerUserCode = {candidate}"));
        await _api.Post("api/UndeclaredPosition/ApplyForJobOfUndeclaredPosition", new { RecruitEmployeeCode = cv, RecruitJobCode = job });
        // Single() also asserts that this apply call made exactly one application for the job.
        var applied = (await _api.Get($"api/RecruitJob/GetApplyForJobListByRecruitJobCode?recruitJobCode={job}")).Single();
        var apply = (int)applied["applyForJobCode"];

        // RecruitJobCandidates: the candidate passes the evaluation (its mail fails without settings).
        Assert.Equal("Sara Ali", (string)(await _api.Post("RecruitJobCandidates/Candidates_Read", new { SrchRecruitJobCode = job, StrUserCode = "1", PagingRequest = Page }))["items"][0]["candidateNmae"]);
        Assert.Contains(await _api.Get("RecruitJobCandidates"), c => (int)c["applyForJobCode"] == apply);
        // EvaluationStatus 1 is the pass value; the fourth test shows it sends the 'Passed' mail,
        // and 2 sends 'Not passed'. The endpoint takes an array, so several candidates can be
        // evaluated in one call.
        await _api.Post("RecruitJobCandidates", new[] { new { ApplyForJobCode = apply, RecruitJobCode = job, ForeignerUserCode = candidate, EvaluationStatus = 1, SendEmailEvalStatus = true } });
        // Integer columns from the query helper come back as long, hence 1L.
        Assert.Equal(1L, _api.Sql("AdditionalHR", $"SELECT EvaluationStatus FROM Rec_ApplyForJob WHERE ApplyForJobCode = {apply}"));

        // RecruitJobStages: the candidate is put on the job's stage.
        await _api.Post("api/RecruitJobStages/UpdateForeignerJobStages", new[] { new { RecruitJobCode = job, ForeignerUserCode = candidate, PersonalInterviewStageCode = stage, StepNumber = 1, IsSelected = true, UserCodeResponsibleInterview = "1" } });
        // The stage list for this candidate and job must hold at least one selected stage after
        // the update.
        Assert.Contains(await _api.Get($"api/RecruitJobStages/GetForeignerJobStagesSearch?recruitJobCode={job}&foreignerUserCode={candidate}"), s => (bool)s["isSelected"]);

        // CandidateInvitation and InterviewSchedule: a time is offered and the invitation sent.
        var applying = (await _api.Post("api/CandidateInvitation/GetCandidateInvitationSearch", new { SrchRecruitJobCode = job, PagingRequest = Page }))["items"].Single();
        var applyingStage = (int)applying["jobApplyingStageCode"];
        // One slot is saved, read back with Single(), and its code is sent with the invitation.
        await _api.Post("api/InterviewSchedule/SaveInterviewSchedule", new[] { new { JobApplyingStageCode = applyingStage, Date = "2027-02-01", FromTime = "10:00:00", ToTime = "11:00:00" } });
        var slot = (await _api.Get($"api/InterviewSchedule/GetInterviewSchedule?jobApplyingStageCode={applyingStage}"))["interviewScheduleList"].Single();
        // The invitation's e-mail content is the stage body rendered for this candidate.
        var invitation = await _api.Get($"api/CandidateInvitation/GetSendInvitation?jobApplyingStageCode={applyingStage}&personalInterviewStageCode={stage}&userCode={candidate}");
        Assert.Equal("Dear Sara Ali", (string)invitation["emailContent"]);
        await _api.Post("api/CandidateInvitation/PostSendInvitation", new { JobApplyingStageCode = applyingStage, PersonalInterviewStageCode = stage, InvitationDate = "2027-02-01", InterviewScheduleCode = (int)slot["interviewScheduleCode"],
            SentByEmail = true, EmailSubject = "Invitation", EmailContent = (string)invitation["emailContent"] });
        // Sending the invitation stores its content on the applying stage's detail row.
        Assert.Equal("Dear Sara Ali", _api.Sql("AdditionalHR", $"SELECT EmailContent FROM Rec_JobApplyingStageDetail WHERE JobApplyingStageCode = {applyingStage}"));

        // CandidatesStatus: the candidate's application and stage.
        Assert.Equal(apply, (int)(await _api.Post("api/CandidatesStatus/GetCandidatesAppliedJobsByRecJob", new { SrchRecruitJobCode = job, PagingRequest = Page }))["items"][0]["applyForJobCode"]);
        // Both status views must lead back to the same application and applying stage made above.
        Assert.Equal(applyingStage, (int)(await _api.Post("api/CandidatesStatus/GetCandidateApplyingStages", new { SrchRecruitJobCode = job, SrchForeignerUserCode = candidate, PagingRequest = Page }))["items"][0]["jobApplyingStageCode"]);

        // EvaluationInterviewStage: the stage is evaluated on a parameter; ResponsibleForEvaluationStages: the user evaluates.
        var parameter = (int)(await _api.Post("api/EvaluationParameter", new { Name = "Talk", Arabic_Name = "حديث", IsActive = true, ParameterTypeCode = 1, MaxValueDegree = 10 }))["evaluationParameterCode"];
        await _api.Post("api/EvaluationInterviewStage", new[] { new { EvaluationParameterCode = parameter, PersonalInterviewStageCode = stage } });
        Assert.Equal("Talk", (string)(await _api.Get($"api/EvaluationInterviewStage/GetEvaluationInterviewStage?personalInterviewStageCode={stage}"))[0]["name"]);
        // A PUT with isChecked true turns the seeded 0 in SecurityUser.RecruitResponsibleInterview
        // into 1 for user 1.
        await _api.Put("api/ResponsibleForEvaluationStages", new { userCode = 1, isChecked = true });
        Assert.Equal(1L, _api.Sql("AdditionalHR", "SELECT RecruitResponsibleInterview FROM SecurityUser WHERE SecurityUserCode = 1"));

        // InterviewResult: the candidate attended and passed; the interviewer's notes file is linked where it was stored.
        var detail = await _api.Post($"api/InterviewResult/GetJobApplyingStageById?jobApplyingStageCode={applyingStage}", new { });
        // AttendInterview, ResultStatus and TestResult are all 1. The notes file is sent by name
        // with base64 content, and the server stores it under the applying stage.
        await _api.Post("api/InterviewResult/SaveInterviewResult", new { JobApplyingStageDetailCode = (int)detail["jobApplyingStageDetailCode"], JobApplyingStageCode = applyingStage, PersonalInterviewStageCode = stage,
            ForeignerUserCode = candidate, RecruitJobCode = job, AttendInterview = 1, ResultStatus = 1, TestResult = 1, ResultNotes = "good", Rec_JobApplyingStageFiles = new[] { new { FileName = "notes.txt", FileBase64 = "bm90ZXM=" } } });
        var result = await _api.Get($"api/InterviewResult/GetInvitationResult?jobApplyingStageCode={applyingStage}&userCode={candidate}&personalInterviewStageCode={stage}&recruitJobCode={job}");
        Assert.Equal("good", (string)result["jobApplyingStageDetailDto"]["resultNotes"]);
        // The URL joins the host, '_DC', branch 1's folder 'DC1', the InterviewResult folder, and
        // the applying stage code padded to seven digits by the 0000000 format (code 12 gives
        // 0000012), followed by the file name.
        Assert.Equal($"http://127.0.0.1:5080/_DC/DC1/Recruitment/InterviewResult/{applyingStage:0000000}/notes.txt", (string)result["jobApplyingStageFilesList"].Single()["pathUrl"]);

        // JobOffer: the offer is prepared from its template, saved and sent.
        var offer = await _api.Get($"api/JobOffer/GetJobOfferNew?recruitJobCode={job}&foreignerUserCode={candidate}");
        Assert.Equal("Our offer", (string)offer["emailContent"]);
        // The offer is saved as the object the service proposed, with only its status set.
        offer["offerStatus"] = 1;
        await _api.Post("api/JobOffer/SaveJobOffer", offer);
        var saved = (await _api.Get($"api/JobOffer/GetJobOffer?recruitJobCode={job}&foreignerUserCode={candidate}")).Single();
        // 'مدير' is the Arabic name seeded for security user 1, so the saved offer records that
        // user as its creator.
        Assert.Equal("مدير", (string)saved["createdByName"]);
        // The saved offer is sent back whole with sendEmail set. The detail read below shows the
        // flag stored on that offer's code.
        saved["sendEmail"] = true;
        await _api.Post("api/JobOffer/UpdateJobOfferSendEmail", saved);
        Assert.True((bool)(await _api.Get($"api/JobOffer/GetOfferDetailsById?jobOfferCode={(int)saved["jobOfferCode"]}"))["sendEmail"]);

        // RejectHiring: a reason is kept for refusals; HireCandidates: the candidate is hired.
        var reason = (int)(await _api.Post("api/RejectHiring", new { Name = "No show", Arabic_Name = "لم يحضر" }))["rejectHiringCode"];
        // The PUT carries the code in both the route and the body.
        await _api.Put($"api/RejectHiring/{reason}", new { RejectHiringCode = reason, Name = "Absent", Arabic_Name = "غائب" });
        Assert.Equal("Absent", (string)(await _api.Get($"api/RejectHiring/{reason}"))["name"]);
        Assert.Contains((await _api.Post("api/HireCandidates/GetCandidatesForHire", new { SrchRecruitJobCode = job, StrUserCode = "1", PagingRequest = Page }))["items"], c => (int)c["applyForJobCode"] == apply);
        // This saves the hiring details with a positive result. The separate call on the next line
        // sets the application's IsHired flag.
        await _api.Post("api/HireCandidates/SaveHiringDetails", new { ApplyForJobCode = apply, HireResult = true, HirinigDate = "2027-03-01", Note = "ok", ForeignerUserCode = candidate });
        await _api.Post("api/HireCandidates/UpdateCandidateIsHired", new { ApplyForJobCode = apply, RecruitJobCode = job, ForeignerUserCode = candidate, IsHired = true });
        Assert.True((bool)(await _api.Get($"api/HireCandidates/GetHiringDetails?applyForJobCode={apply}"))["hireResult"]);

        // RecruitEmployeeData: the candidate's data; Job: the position; RecruitmentDashboard: the hire is counted.
        Assert.Equal(cv, (int)(await _api.Get($"api/RecruitEmployeeData/GetRecruitEmployeeByForeignerUser/{candidate}"))["recruitEmployeeCode"]);
        // The position is updated with an empty course list. The reply is not read; the GET below
        // checks that the requirements were stored.
        await _api.Put("api/Job", new { PositionCode = "P1", Name = "Accountant", Arabic_Name = "محاسب", JobRequirementsEn = "CPA", PositionCourses = new object[0] });
        Assert.Equal("CPA", (string)(await _api.Get("api/Job/P1"))["jobRequirementsEn"]);
        // In the dashboard statistics, field code 1 counts the hired and accepted side. This job
        // has one hire and one passed evaluation, so both counts are 1.
        Assert.Equal(1, (int)(await _api.Get($"api/RecruitmentDashboard/GetHiredStatistics/{job}")).First(s => (int)s["fieldCode"] == 1)["count"]);
        Assert.Equal("Sara Ali", (string)(await _api.Get($"api/RecruitmentDashboard/GetCandidatesHired?srchFieldCode=1&srchRecruitJobCode={job}")).Single()["candidateNmae"]);
        Assert.Equal(1, (int)(await _api.Get($"api/RecruitmentDashboard/GetAcceptedAndRejectedStatistics/{job}")).First(s => (int)s["fieldCode"] == 1)["count"]);
    }

    /// <summary>
    /// Each refusal is checked by its status code and title. The same test also follows a failed
    /// evaluation through the dashboard and its later mail, enters a stage that needs no
    /// invitation, and reads deleted and unknown codes.
    /// </summary>
    [Fact]
    public async Task TheHiringRulesRefuseWhatTheyCheckAndCountAFailure()
    {
        await SeedErp();
        // false makes a stage with no invitation step, which the stage check near the end relies
        // on.
        var (category, site, stage) = await SetUp("Audit", "Annex", false);

        // A job nobody applied for is deleted with its nationalities; an open job's position cannot be opened twice on its site.
        var draftJob = JObject.FromObject(NewJob(category, site, stage));
        // The job is built as a JObject so a nationalities list can be added. The property keeps
        // the PascalCase spelling used by the anonymous object.
        draftJob["RecruitJobNationalities"] = JArray.FromObject(new[] { new { NationalityCode = 1 } });
        var draft = (int)(await _api.Post("api/RecruitJob", draftJob))["recruitJobCode"];
        await _api.Delete($"api/RecruitJob/{draft}");
        // A deleted job reads back as a server error whose title is 'No data exists'.
        Assert.Equal("No data exists", (string)(await _api.Get($"api/RecruitJob/{draft}", HttpStatusCode.InternalServerError))["title"]);
        var job = (int)(await _api.Post("api/RecruitJob", NewJob(category, site, stage)))["recruitJobCode"];
        await _api.Get($"api/RecruitJob/PublishOnline?recruitJobCode={job}");
        // The second job opened above on this site was published, so opening the same position on
        // the same site again is refused. The deleted draft did not block it.
        Assert.Equal("This position is still active", (string)(await _api.Post("api/RecruitJob", NewJob(category, site, stage), HttpStatusCode.InternalServerError))["title"]);

        // A CV's e-mail is kept once, when added and when edited, and its validator wants the required fields.
        var (cv, candidate) = await NewCv("Omar", "omar@example.com");
        // The address is already used by the CV made just above, so this add is refused with a
        // server error.
        Assert.Equal("Email already exists", (string)(await _api.Post("api/CVBank", new { Name = "Omar", Arabic_Name = "عمر", Email = "omar@example.com", PhoneNumber = "0511", IdentityNumber = "456", GenderCode = 1, BirthDate = "1990-01-01", CityCode = 1, CountryCode = 1, MaritalCode = 1, NationalityCode = 1 }, HttpStatusCode.InternalServerError))["title"]);
        // Leaving out required fields fails model validation with 400, and the errors object is
        // keyed by field name.
        Assert.NotNull((await _api.Post("api/CVBank", new { Name = "Nada", Email = "nada@example.com" }, HttpStatusCode.BadRequest))["errors"]["BirthDate"]);
        var (other, _) = await NewCv("Huda", "huda@example.com");
        // Editing another CV onto an address already used is refused in the same way as adding
        // one.
        Assert.Equal("Email already exists", (string)(await _api.Put("api/CVBank", new { RecruitEmployeeCode = other, Name = "Huda", Arabic_Name = "هدى", Email = "omar@example.com", PhoneNumber = "0522", IdentityNumber = "789", GenderCode = 2, BirthDate = "1995-01-01", CityCode = 1, CountryCode = 1, MaritalCode = 1, NationalityCode = 1 }, HttpStatusCode.InternalServerError))["title"]);

        // A job with an application cannot be deleted; a failed evaluation is counted and listed by the dashboard.
        await _api.Post("api/UndeclaredPosition/ApplyForJobOfUndeclaredPosition", new { RecruitEmployeeCode = cv, RecruitJobCode = job });
        // Once the application exists, the same delete that worked for the draft is refused.
        Assert.Equal("This job cannot be deleted", (string)(await _api.Delete($"api/RecruitJob/{job}", HttpStatusCode.InternalServerError))["title"]);
        var apply = (int)(await _api.Get($"api/RecruitJob/GetApplyForJobListByRecruitJobCode?recruitJobCode={job}")).Single()["applyForJobCode"];
        // EvaluationStatus 2 with no SendEmailEvalStatus records the failure without mailing. The
        // dashboard then counts it under field code 2.
        await _api.Post("RecruitJobCandidates", new[] { new { ApplyForJobCode = apply, RecruitJobCode = job, ForeignerUserCode = candidate, EvaluationStatus = 2 } });
        Assert.Equal(1, (int)(await _api.Get($"api/RecruitmentDashboard/GetAcceptedAndRejectedStatistics/{job}")).First(s => (int)s["fieldCode"] == 2)["count"]);
        // Its mail, sent later, is marked on the application as the candidates' grid reads it.
        await _api.Post($"RecruitJobCandidates/SentEmailRecruitEvaluation?foreignerUserCode={candidate}&applyForJobCode={apply}&evaluationStatus=2", new { });
        // The helper returns the mail sent to this address with this subject; its body is the
        // failed template's 'Sorry'.
        Assert.Contains("Sorry", await _api.Mail("omar@example.com", "Not passed"));
        // Sending the mail later sets SendEmailEvalStatus on the application, which the dashboard
        // list below reads.
        Assert.Equal(1L, _api.Sql("AdditionalHR", $"SELECT SendEmailEvalStatus FROM Rec_ApplyForJob WHERE ApplyForJobCode = {apply}"));
        Assert.Equal(apply, (int)(await _api.Get($"api/RecruitmentDashboard/GetCandidateAcceptedAndRejectedInJobs?srchFieldCode=2&srchRecruitJobCode={job}")).Single()["applyForJobCode"]);

        // A stage that needs no invitation is entered with its detail row at once.
        await _api.Post("api/RecruitJobStages/UpdateForeignerJobStages", new[] { new { RecruitJobCode = job, ForeignerUserCode = candidate, PersonalInterviewStageCode = stage, StepNumber = 1, IsSelected = true } });
        // With no invitation needed, the candidate is listed for results straight after being put
        // on the stage.
        var applying = (int)(await _api.Post("api/InterviewResult/GetCandidatesForInterviewResult", new { SrchRecruitJobCode = job, PagingRequest = Page }))["items"].Single()["jobApplyingStageCode"];
        // Exactly one detail row exists without any invitation being sent, in contrast to the
        // first test, where it came with the invitation.
        Assert.Equal(1L, _api.Sql("AdditionalHR", $"SELECT COUNT(*) FROM Rec_JobApplyingStageDetail WHERE JobApplyingStageCode = {applying}"));

        // Unknown codes, a deleted CV and a deleted reason come back as the services' "No data exists".
        await _api.Delete($"api/CVBank/{cv}");
        // Reading the deleted CV gives the same 'No data exists' title as a deleted job.
        Assert.Equal("No data exists", (string)(await _api.Get($"api/CVBank/{cv}", HttpStatusCode.InternalServerError))["title"]);
        var reason = (int)(await _api.Post("api/RejectHiring", new { Name = "Salary", Arabic_Name = "الراتب" }))["rejectHiringCode"];
        await _api.Delete($"api/RejectHiring/{reason}");
        Assert.Equal("No data exists", (string)(await _api.Get($"api/RejectHiring/{reason}", HttpStatusCode.InternalServerError))["title"]);
        // Code 999 is used as an applying stage that does not exist; the invitation read and the
        // stage read below both reply with 'No data exists'.
        Assert.Equal("No data exists", (string)(await _api.Get($"api/CandidateInvitation/GetSendInvitation?jobApplyingStageCode=999&personalInterviewStageCode={stage}&userCode={candidate}", HttpStatusCode.InternalServerError))["title"]);
        Assert.Equal("No data exists", (string)(await _api.Post("api/InterviewResult/GetJobApplyingStageById?jobApplyingStageCode=999", new { }, HttpStatusCode.InternalServerError))["title"]);
    }

    // A candidate applies for a new job on a stage of its own; the application's code comes back.
    private async Task<(int Job, int Candidate, int Apply, int Cv)> Applied(string name, string site, bool needInvitation, string candidateName, string cvFile = null)
    {
        // Each call makes its own category, site and stage, so the job never clashes with an
        // active position on another test's site.
        var (category, workSite, stage) = await SetUp(name, site, needInvitation);
        var job = (int)(await _api.Post("api/RecruitJob", NewJob(category, workSite, stage)))["recruitJobCode"];
        var (cv, candidate) = await NewCv(candidateName, candidateName.ToLower() + "@example.com", cvFile);
        await _api.Post("api/UndeclaredPosition/ApplyForJobOfUndeclaredPosition", new { RecruitEmployeeCode = cv, RecruitJobCode = job });
        // Single() also checks that the job has exactly one application.
        return (job, candidate, (int)(await _api.Get($"api/RecruitJob/GetApplyForJobListByRecruitJobCode?recruitJobCode={job}")).Single()["applyForJobCode"], cv);
    }

    /// <summary>
    /// Checks that saving a positive hire mails the candidate the 'Hired' template with the
    /// required file attached.
    /// </summary>
    [Fact]
    public async Task AHiredCandidateIsMailedTheHireWithItsRequiredFiles()
    {
        await SeedErp();
        var (_, candidate, apply, _) = await Applied("Legal", "Tower", true, "Nour");
        // IsForHirinig true marks the file as one that can be required at hiring. Its content is
        // the UTF-8 bytes of 'signed'.
        var file = (int)(await _api.Post("api/RecruitRequiredFile", new { Name = "Contract", Arabic_Name = "عقد", FileName = "contract.txt", Content = Encoding.UTF8.GetBytes("signed"), IsForHirinig = true }))["recruitRequiredFileCode"];

        // Listing the required file's code in the hiring details attaches that file to the 'Hired'
        // mail.
        await _api.Post("api/HireCandidates/SaveHiringDetails", new { ApplyForJobCode = apply, HireResult = true, HirinigDate = "2027-03-01", ForeignerUserCode = candidate, HirinigRequiredFiles = new[] { new { RecruitRequiredFileCode = file } } });

        var mail = await _api.Mail("nour@example.com", "Hired");
        // The raw mail names the attachment in its MIME headers.
        Assert.Contains("name=contract.txt", mail);
        // The attachment body is in base64, so the check looks for the base64 of the same bytes
        // rather than the plain text.
        Assert.Contains(Convert.ToBase64String(Encoding.UTF8.GetBytes("signed")), mail);
    }

    /// <summary>
    /// A pass sends two mails from one evaluation call: the result to the candidate and the stage
    /// notice to the interviewer of step 1. A pass on a job with no stages still mails the
    /// candidate.
    /// </summary>
    [Fact]
    public async Task APassedCandidatesFirstInterviewersAreMailedAndNotifiedOfTheirStage()
    {
        await SeedErp();
        var (job, candidate, apply, _) = await Applied("Sales", "Mall", false, "Hala");

        await _api.Post("RecruitJobCandidates", new[] { new { ApplyForJobCode = apply, RecruitJobCode = job, ForeignerUserCode = candidate, EvaluationStatus = 1, SendEmailEvalStatus = true } });

        Assert.Contains("Dear candidate", await _api.Mail("hala@example.com", "Passed"));
        // The placeholders resolve to the candidate's name, the stage name 'Sales interview', step
        // number 1, and a stage count of 1 for this job.
        Assert.Contains("Hala is to be interviewed at the Sales interview stage, 1 of 1", await _api.Mail("admin@example.com", "Interview stage"));
        // The stage notice is also stored as a notification whose entity code is the application's
        // code.
        Assert.Equal("Interview stage", _api.Sql("AdditionalHR", $"SELECT Subject FROM Notification WHERE EntityCode = {apply}"));

        // A job opened with no interview stages still mails the passed candidate his result.
        var (category, site, stage) = await SetUp("Retail", "Kiosk", false);
        var bare = JObject.FromObject(NewJob(category, site, stage));
        // Removing the stages list opens the job with no interview stages at all.
        bare.Remove("RecruitJobStages");
        var bareJob = (int)(await _api.Post("api/RecruitJob", bare))["recruitJobCode"];
        var (cv, rana) = await NewCv("Rana", "rana@example.com");
        await _api.Post("api/UndeclaredPosition/ApplyForJobOfUndeclaredPosition", new { RecruitEmployeeCode = cv, RecruitJobCode = bareJob });
        var bareApply = (int)(await _api.Get($"api/RecruitJob/GetApplyForJobListByRecruitJobCode?recruitJobCode={bareJob}")).Single()["applyForJobCode"];
        // The pass is sent with mail requested. The check below shows the result mail goes out
        // even with no stage to notify.
        await _api.Post("RecruitJobCandidates", new[] { new { ApplyForJobCode = bareApply, RecruitJobCode = bareJob, ForeignerUserCode = rana, EvaluationStatus = 1, SendEmailEvalStatus = true } });
        Assert.Contains("Dear candidate", await _api.Mail("rana@example.com", "Passed"));
    }

    /// <summary>
    /// Checks that asking for a new offer after one is saved yields an unsaved second offer. It
    /// also checks that the candidate details include the inserted contact and the CV moved from
    /// the temporary folder.
    /// </summary>
    [Fact]
    public async Task ASecondJobOfferIsANewOfferAndTheCandidatesDetailsHoldHisContactsAndCv()
    {
        await SeedErp();
        // The front end uploads the CV into the user's temporary folder before the CV is saved; the candidate portal keeps his contacts.
        var temp = Path.Combine(_api.Folder, "Files_DC", "DC1", "TempArchive", "0000001");
        Directory.CreateDirectory(temp);
        // The CV is saved with CVFilePath 'cv.pdf', and the URL check at the end shows the file
        // ends up under the CV's PersonalData folder.
        File.WriteAllText(Path.Combine(temp, "cv.pdf"), "cv");
        var (job, candidate, _, cv) = await Applied("Support", "Hub", true, "Lina", "cv.pdf");
        // No API call here creates contacts, so the row is written directly and marked default.
        _api.Sql("AdditionalHR", $"INSERT INTO Rec_RecruitEmployeeContact(RecruitEmployeeCode, ContactTypeCode, ContactValue, IsDefault) VALUES ({cv}, 1, '0555', 1)");

        var offerUrl = $"api/JobOffer/GetJobOfferNew?recruitJobCode={job}&foreignerUserCode={candidate}";
        // The first offer is saved exactly as the service proposed it.
        await _api.Post("api/JobOffer/SaveJobOffer", await _api.Get(offerUrl));
        var second = await _api.Get(offerUrl);
        // Even with one offer saved, the new-offer call replies without an offer code, so saving
        // it creates a second offer instead of replacing the first.
        Assert.Null((int?)second["jobOfferCode"]);
        await _api.Post("api/JobOffer/SaveJobOffer", second);
        // The offer list may repeat an offer, so the check counts distinct offer codes: exactly 2.
        Assert.Equal(2, (await _api.Get($"api/JobOffer/GetJobOffer?recruitJobCode={job}&foreignerUserCode={candidate}")).Select(o => (int)o["jobOfferCode"]).Distinct().Count());

        var detailsUrl = $"api/JobOffer/CandidateDetails?foreignerUserCode={candidate}&recruitJobCode={job}";
        var details = await _api.Get(detailsUrl);
        // The same details request sent with user code 0 is refused with 401.
        await _api.Send(HttpMethod.Get, detailsUrl, expected: HttpStatusCode.Unauthorized, userCode: 0);
        Assert.Equal("0555", (string)details["recruitEmployeeContacts"].Single()["contactValue"]);
        // The stored file is served under '_DC' rather than the on-disk 'Files_DC', in the CV's
        // own folder padded to seven digits.
        Assert.Equal($"http://127.0.0.1:5080/_DC/DC1/Recruitment/PersonalData/{cv:0000000}/cv.pdf", (string)details["recruitEmployee"]["cvFilePathUrl"]);
    }
}
