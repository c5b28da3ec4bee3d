/*
 * Starts an SMTP sink beside the AdditionalHR program and writes mail settings that point at it. A
 * training registration and a candidate invitation are then driven through the API. The test polls
 * the sink's folder for the stored messages and checks their headers and rendered bodies. Both
 * tests share one program, one sink and one set of files.
 */
using Xunit;

namespace Backend.Tests;

// The program with the SMTP sink started beside it; the front end's headers ask for mail (IsSendMail) in branch 1.
public class MailApi : AdditionalHRApi
{
    public SmtpSink.SmtpSink Sink { get; }
    public string MailFolder => Path.Combine(Folder, "mail");

    public MailApi()
    {
        // Port 0 is passed to the sink; the mail settings read Sink.Port afterwards, so they use
        // whatever port the running sink reports.
        Sink = new SmtpSink.SmtpSink(0, MailFolder);
        Sink.Start();
    }

    protected override void Dispose(bool disposing)
    {
        base.Dispose(disposing);
        Sink.Stop();
    }

    protected override void ConfigureClient(HttpClient client)
    {
        base.ConfigureClient(client);
        client.DefaultRequestHeaders.Add("IsSendMail", "true");
        client.DefaultRequestHeaders.Add("BranchId", "1");
    }

    // The mail settings that point the program at the sink.
    public string MailSettings => $@"INSERT OR IGNORE INTO ConfigParameter (ConfigKey, ConfigValue, ConfigCategoryCode, ConfigType, IsVisible, OrderNo) VALUES
        ('MailHost', '127.0.0.1', 1, 1, 1, 1), ('MailPort', '{Sink.Port}', 1, 1, 1, 2), ('MailUserName', 'hr@example.com', 1, 1, 1, 3),
        ('MailPassword', 'secret', 1, 1, 1, 4), ('MailSenderName', 'HR', 1, 1, 1, 5), ('FromAddress', 'hr@example.com', 1, 1, 1, 6), ('MailIsEnableSSL', 'True', 1, 1, 1, 7)";

    // The message the sink stored for a recipient, under a subject if one is named (quoted-printable soft line breaks joined); the send may run on a thread of its own.
    public async Task<string> Mail(string recipient, string subject = null)
    {
        // Up to 100 checks, 100 ms apart, about ten seconds in all; the delay runs only after a
        // check finds nothing.
        for (var i = 0; i < 100; i++, await Task.Delay(100))
        {
            // Matches the recipient header the sink writes and, when given, the subject; when
            // several files match, the first one enumerated wins.
            var mail = Directory.EnumerateFiles(MailFolder).Select(File.ReadAllText).FirstOrDefault(m => m.Contains($"X-Envelope-To: {recipient}") && (subject == null || m.Contains($"Subject: {subject}")));
            // Joining soft line breaks lets the assertions find long lines, such as the rendered
            // paragraph, whole.
            if (mail != null) return mail.Replace("=\r\n", "");
        }
        throw new Xunit.Sdk.XunitException($"No mail {subject} to {recipient} in {MailFolder}");
    }
}

public class MailTests : IClassFixture<MailApi>
{
    private readonly MailApi _api;

    public MailTests(MailApi api) => _api = api;

    [Fact]
    public async Task ATrainingRegistrationMailsTheRegisteredEmployee()
    {
        // Each object is created through the API so its code comes from the answer. The plan then
        // starts in the future and is open to the whole company.
        await Seed();
        var yearCode = (int)(await _api.Post("api/AcademicYear", new { Name = "2027", Arabic_Name = "٢٠٢٧", IsActive = true }))["academicYearCode"];
        var categoryCode = (int)(await _api.Post("api/CourseCategory", new { Name = "Safety", Arabic_Name = "سلامة" }))["courseCategoryCode"];
        var courseCode = (int)(await _api.Post("api/Course", new { Name = "First aid", Arabic_Name = "اسعافات", CourseCategoryCode = categoryCode, AcademicYearCode = yearCode, CourseLevel = 1 }))["courseCode"];
        var trainerCode = (int)(await _api.Post("api/Trainer", new { Name = "Sara", Arabic_Name = "سارة" }))["trainerCode"];
        var from = DateTime.Today.AddDays(30);
        var plan = await _api.Post("api/CoursePlan", new
        {
            CourseCode = courseCode, LanguageCode = 1, CoursePlanNumber = 7, CoursePlanContents = "Basics", CoursePlanRequirments = "None", Location = "Hall A",
            LocationAddress = "Main street", LocationMapLink = "map", ExternalTrainerCode = trainerCode, InternalTrainerCode = 1, FromDate = from, ToDate = from.AddDays(2),
            DaysCount = 2, MinimumAttendanceDaysCount = 1, Capacity = 5, CapacityWaitingList = 5, RegisterBeforeStartDaysCount = 5, PublishBeforeStartDaysCount = 5, IsForAllCompany = true
        });

        // The caller is user 1, whom Seed ties to employee 1. The mail should go to that
        // employee's address and name him as the one who acted, with subject and body from
        // template row 373.
        await _api.Post("api/CoursePlanRegistration", new { CoursePlanCode = (int)plan["coursePlanCode"], EmployeeCode = 1 });

        var mail = await _api.Mail("ali@example.com");
        Assert.Contains("From: \"HR\" <hr@example.com>", mail);
        Assert.Contains("Subject: Registered for a course", mail);
        // The plan's start date is expected rendered as yyyy-MM-dd through the template's
        // @Model.FromDate.
        Assert.Contains($"<p>First aid from {from:yyyy-MM-dd}: Registered, by Ali</p>", mail);
    }

    [Fact]
    public async Task ACandidateInvitationMailsTheCandidate()
    {
        await Seed();
        // The stage's own Subject and Body, with @Model placeholders, are what the invitation mail
        // is expected to use.
        var stage = (int)(await _api.Post("api/JobApplySteps", new { Name = "Interview", Arabic_Name = "مقابلة", Subject = "Your interview", Body = "<p>Dear @Model.CandidateName, you are invited to the @Model.StageName stage</p>", NeedInvatition = true }))["personalInterviewStageCode"];
        // The candidate applied through the recruitment portal: his user, the job he applied for and his application's stage.
        _api.Sql("AdditionalHR", $@"INSERT INTO ForeignerUser (ForeignerUserCode, Name, Arabic_Name, UserName, Password, Email, IsActive, IsOffline, ApproveTermsAndConditions) VALUES (7, 'Omar', 'عمر', 'omar', 'x', 'omar@example.com', 1, 0, 1);
            INSERT INTO Rec_RecruitJob (RecruitJobCode, PositionCode, ContractCode, JobCategoryCode, WorkSiteCode, GenderCode, FromExperience, ConstantJobLocation, IgnoreEducationStatus, InternalJob, IsActive, OnlineStatus, ShowConditionJob, Status) VALUES (1, 'P1', 1, 1, 1, 0, 0, 0, 0, 0, 1, 1, 0, 1);
            INSERT INTO Rec_JobApplyingStages (JobApplyingStageCode, RecruitJobCode, ForeignerUserCode, PersonalInterviewStageCode, SendInvetation, SendToManger, CandidateOpinion) VALUES (3, 1, 7, {stage}, 1, 0, '')");

        // The GET builds the invitation for applying stage 3 and candidate user 7; the same object
        // is posted back to send it.
        var invitation = await _api.Get($"api/CandidateInvitation/GetSendInvitation?jobApplyingStageCode=3&personalInterviewStageCode={stage}&userCode=7");
        await _api.Post("api/CandidateInvitation/PostSendInvitation", invitation);

        var mail = await _api.Mail("omar@example.com");
        Assert.Contains("To: \"Omar\" <omar@example.com>", mail);
        Assert.Contains("Subject: Your interview", mail);
        Assert.Contains("<p>Dear Omar, you are invited to the Interview stage</p>", mail);
        // After sending, the stage's SendInvetation flag is expected to drop from 1 to 0.
        Assert.Equal("0", _api.Sql("AdditionalHR", "SELECT SendInvetation FROM Rec_JobApplyingStages WHERE JobApplyingStageCode = 3")?.ToString());
    }

    // The mail settings pointing at the sink, the branch, the language, the employee with his user, and the registration mail's template.
    private async Task Seed()
    {
        // This request makes the program set up its files before the seed rows are written.
        await _api.Get("api/CommonList/GetCoursePlanStatus");
        // The branch row that the client's BranchId header names goes into the DALTATO.ERP_Client
        // file.
        _api.Sql("DALTATO.ERP_Client", "INSERT OR IGNORE INTO Branches (BranchId, Name, DCenterFolderName) VALUES (1, 'Main', 'Main')");
        // Every insert, the mail settings included, is OR IGNORE, so the second test's Seed keeps
        // the first one's rows; both tests use the same sink and port, so the kept rows still
        // match.
        _api.Sql("AdditionalHR", _api.MailSettings, @"INSERT OR IGNORE INTO Languages (LanguageCode, Name, Arabic_Name) VALUES (1, 'English', 'انجليزي');
            INSERT OR IGNORE INTO Employees (EmployeeCode, Name, Arabic_Name, EMail, Active, LocationCode, BirthDate, ResignationDate) VALUES (1, 'Ali', 'علي', 'ali@example.com', 1, NULL, '1990-01-01', NULL);
            INSERT OR IGNORE INTO SecurityUser (SecurityUserCode, Name, Arabic_Name, EmployeeCode, IsActive, IsAdmin, IsEditable, RecieveEmailNotifications, RecruitResponsibleInterview, SecurityGroupCode, SecurityLevel) VALUES (1, 'ali', 'علي', 1, 1, 1, 1, 1, 0, 1, 1);
            INSERT OR IGNORE INTO EmailTemplate (EmailTemplateCode, Name, Arabic_Name, Subject, Body, MessageTemplate, EmailTemplateTypeCode, IsDefault) VALUES
                (373, 'Registered', 'تسجيل', 'Registered for a course', '<p>@Model.CourseName from @Model.FromDate: @Model.RegistrationStatus, by @Model.ActionBy</p>', '', 373, 1);");
    }
}
