using System.Net;
using Microsoft.Data.Sqlite;
using Xunit;
using Xunit.Abstractions;

namespace Backend.Tests;

public class RecruitmentHiringTests : IClassFixture<AdditionalHRApi>
{
    private readonly AdditionalHRApi _api;
    private readonly ITestOutputHelper _out;

    public RecruitmentHiringTests(AdditionalHRApi api, ITestOutputHelper o) { _api = api; _out = o; }

    private async Task<string> Try(HttpMethod m, string url, object body = null)
    {
        var client = _api.CreateClient();
        var req = new HttpRequestMessage(m, url);
        req.Headers.Add("UserCode", "1"); req.Headers.Add("BranchId", "1");
        if (body != null) req.Content = new StringContent(Newtonsoft.Json.JsonConvert.SerializeObject(body), System.Text.Encoding.UTF8, "application/json");
        var resp = await client.SendAsync(req);
        var text = await resp.Content.ReadAsStringAsync();
        _out.WriteLine($"{m} {url} -> {(int)resp.StatusCode} {(text.Length > 700 ? text[..700] : text)}");
        return text;
    }

    private void Sql(string sql)
    {
        using var c = new SqliteConnection($"Data Source={Path.Combine(_api.Folder, "AdditionalHR.db")}");
        c.Open();
        using var cmd = c.CreateCommand();
        cmd.CommandText = sql;
        cmd.ExecuteNonQuery();
    }

    [Fact]
    public async Task Explore()
    {
        var s = new { PagingRequest = new { PageNumber = 1, PageSize = 10 } };
        await Try(HttpMethod.Get, "api/RejectHiring");
        using (var c = new SqliteConnection($"Data Source={Path.Combine(_api.Folder, "AdditionalHR.db")}"))
        {
            c.Open(); var cmd = c.CreateCommand();
            cmd.CommandText = "select name from sqlite_master where type='table' and (name like '%Position%' or name like '%Stage%' or name like '%Foreign%' or name like '%Apply%' or name like 'Rec%' or name like '%WorkSite%' or name like '%Categ%' or name like '%Countr%' or name like '%Cit%' or name like '%Config%' or name like '%Contract%')";
            using var r = cmd.ExecuteReader(); var names = new List<string>(); while (r.Read()) names.Add(r.GetString(0));
            _out.WriteLine(string.Join(", ", names));
        }
        using (var c = new SqliteConnection($"Data Source={Path.Combine(_api.Folder, "DALTATO.ERP_Client.db")}")) { c.Open(); var cmd = c.CreateCommand(); cmd.CommandText = "INSERT INTO Branches(BranchId, Name, Arabic_Name, DCenterFolderName) VALUES (1,'Main','رئيسي','DC1')"; cmd.ExecuteNonQuery(); }
        Sql("INSERT INTO Positions(PositionCode, Name, Arabic_Name) VALUES ('P1','Accountant','محاسب'); INSERT INTO Contract(ContractCode, Name, Arabic_Name) VALUES (1,'Full time','دوام'); INSERT INTO Country(CountryCode, Name, Arabic_Name) VALUES (1,'Egypt','مصر'); INSERT INTO City(CityCode, Name, Arabic_Name, CountryCode) VALUES (1,'Cairo','القاهرة',1); INSERT INTO Nationality(NationalityCode, Name, Arabic_Name) VALUES (1,'Egyptian','مصري'); INSERT INTO MaritalStatus(MaritalCode, Name, Arabic_Name) VALUES (1,'Single','أعزب'); INSERT INTO Location(LocationCode, Name, Arabic_Name) VALUES (1,'Main','رئيسي'); INSERT INTO Rec_QuestionType(QuestionTypeCode, Name, Arabic_Name) VALUES (1,'General','عام'); INSERT INTO EmailTemplateType(EmailTemplateTypeCode, AppModuleCode, Name, Arabic_Name, HaveUserAccount, IsEditable) VALUES (174,1,'Passed','نجح',0,0), (59,1,'Hired','تعيين',0,0); INSERT INTO EmailTemplate(EmailTemplateCode, Name, Arabic_Name, EmailTemplateTypeCode, Subject, Body, IsDefault, MessageTemplate) VALUES (1,'Passed','نجح',174,'Passed','Dear candidate',1,''), (2,'Hired','تعيين',59,'Hired','Welcome',1,'')");
        await Try(HttpMethod.Post, "api/JobCategory", new { Name = "Finance", Arabic_Name = "مالية" });
        await Try(HttpMethod.Post, "api/WorkSite", new { Name = "HQ", Arabic_Name = "مقر", CountryCode = 1, CityCode = 1, LocationCode = 1, WorkSiteAddress = "Main st", PostalCode = "11" });
        await Try(HttpMethod.Post, "api/JobApplySteps", new { Name = "HR interview", Arabic_Name = "مقابلة", Subject = "Invitation", Body = "Dear @Model.CandidateName", NeedInvatition = true });
        await Try(HttpMethod.Get, "api/JobApplySteps");
        await Try(HttpMethod.Get, "api/RecruitJob/GetPersonalInterviewStagesRecJob");
        await Try(HttpMethod.Post, "api/RecruitJob", new { JobCategoryCode = 1, PositionCode = "P1", ContractCode = 1, WorkSiteCode = 1, GenderCode = 1, JobDescription = "Books", LastApplayDate = "2027-01-01",
            RecruitJobStages = new[] { new { PersonalInterviewStageCode = 1, StepNumber = 1, UserCodeResponsibleInterview = "1" } } });
        await Try(HttpMethod.Get, "api/RecruitJob/1");
        await Try(HttpMethod.Get, "api/RecruitJob");
        await Try(HttpMethod.Post, "api/RecruitJob/GetRecruitJobSearch", s);
        await Try(HttpMethod.Get, "api/RecruitJob/GetPersonalInterviewStagesRecJob?recruitJobCode=1");
        await Try(HttpMethod.Get, "api/RecruitJob/PublishOnline?recruitJobCode=1");
        await Try(HttpMethod.Get, "api/RecruitJob/GetOnlineJobs");
        await Try(HttpMethod.Get, "api/RecruitJob/GetJobDetails/1");
        await Try(HttpMethod.Get, "api/RecruitJob/GetRecruitJobPositionName?recruitJobCode=1");
        await Try(HttpMethod.Get, "api/RecruitJob/GetRecruitJobOnlineColumns?recruitJobCode=1");
        Sql("INSERT INTO Rec_QuestionTemplate(QuestionTemplateCode, QuestionTypeCode, QuestionKind, QuestionDescription, QuestionDescription_Arabic, QuestionGrade, IsDefaultForNewJob, IsActive, IsDefaultForPMS, Audit_CreatedBy, Audit_CreationDate) VALUES (1,1,1,'Why?','لماذا',5,0,1,0,1,'2026-01-01')");
        await Try(HttpMethod.Post, "api/RecruitJobQuestion", new[] { new { RecruitJobCode = 1, QuestionTemplateCode = 1, QuestionGrade = 5, QuestionTypeCode = 1, QuestionKind = 1 } });
        await Try(HttpMethod.Get, "api/RecruitJobQuestion?recruitJobCode=1");
        await Try(HttpMethod.Get, "api/RecruitJobQuestion/1");
        await Try(HttpMethod.Get, "api/RecruitJobQuestion/GetRecruitJobQuestionsCount?recruitJobCode=1");
        await Try(HttpMethod.Get, "api/RecruitJobQuestion/GetQuestionTemplateForRecruitJob?recruitJobCode=1");
        await Try(HttpMethod.Post, "api/RecruitJobQuestion/GetRecruitJobQuestionSearch", new { RecruitJobCode = 1, PagingRequest = new { PageNumber = 1, PageSize = 10 } });
        await Try(HttpMethod.Post, "api/CVBank", new { Name = "Sara Ali", Arabic_Name = "سارة", Email = "sara@example.com", PhoneNumber = "0500", IdentityNumber = "123", GenderCode = 2, ForeignerUserPassword = "x", BirthDate = "1995-01-01", CityCode = 1, CountryCode = 1, MaritalCode = 1, NationalityCode = 1 });
        await Try(HttpMethod.Get, "api/CVBank/1");
        await Try(HttpMethod.Get, "api/CVBank");
        await Try(HttpMethod.Post, "api/CVBank/GetCVBankSearch", s);
        await Try(HttpMethod.Post, "api/UndeclaredPosition/ApplyForJobOfUndeclaredPosition", new { RecruitEmployeeCode = 1, RecruitJobCode = 1 });
        await Try(HttpMethod.Get, "api/RecruitJob/GetApplyForJobListByRecruitJobCode?recruitJobCode=1");
        await Try(HttpMethod.Get, "RecruitJobCandidates");
        await Try(HttpMethod.Get, "api/RecruitJobCandidates");
        await Try(HttpMethod.Post, "RecruitJobCandidates/Candidates_Read", new { SrchRecruitJobCode = 1, StrUserCode = "1", PagingRequest = new { PageNumber = 1, PageSize = 10 } });
        await Try(HttpMethod.Post, "RecruitJobCandidates", new[] { new { ApplyForJobCode = 1, RecruitJobCode = 1, ForeignerUserCode = 1, EvaluationStatus = 1, SendEmailEvalStatus = true } });
        await Try(HttpMethod.Post, "api/CandidatesStatus/GetCandidatesAppliedJobsByRecJob", new { SrchRecruitJobCode = 1, PagingRequest = new { PageNumber = 1, PageSize = 10 } });
        await Try(HttpMethod.Post, "api/CandidatesStatus/GetCandidateApplyingStages", new { SrchRecruitJobCode = 1, SrchForeignerUserCode = 1, PagingRequest = new { PageNumber = 1, PageSize = 10 } });
        await Try(HttpMethod.Post, "api/CandidateInvitation/GetCandidateInvitationSearch", new { SrchRecruitJobCode = 1, PagingRequest = new { PageNumber = 1, PageSize = 10 } });
        await Try(HttpMethod.Get, "api/CandidateInvitation");
        await Try(HttpMethod.Get, "api/RecruitJobStages/GetForeignerJobStagesSearch?recruitJobCode=1&foreignerUserCode=1");
        await Try(HttpMethod.Post, "api/RecruitJobStages/UpdateForeignerJobStages", new[] { new { RecruitJobCode = 1, ForeignerUserCode = 1, PersonalInterviewStageCode = 1, StepNumber = 1, IsSelected = true, UserCodeResponsibleInterview = "1" } });
        await Try(HttpMethod.Get, "api/RecruitJobStages/GetForeignerUserByRecruitJobCode?recruitJobCode=1");
        await Try(HttpMethod.Get, "api/RecruitJobStages/GetUsersForRecruitMent");
        await Try(HttpMethod.Post, "api/CandidateInvitation/GetCandidateInvitationSearch", new { SrchRecruitJobCode = 1, PagingRequest = new { PageNumber = 1, PageSize = 10 } });
        await Try(HttpMethod.Get, "api/CandidateInvitation");
        await Try(HttpMethod.Post, "api/InterviewSchedule/SaveInterviewSchedule", new[] { new { JobApplyingStageCode = 1, Date = "2027-02-01", FromTime = "10:00:00", ToTime = "11:00:00" } });
        await Try(HttpMethod.Get, "api/InterviewSchedule/GetInterviewSchedule?jobApplyingStageCode=1");
        await Try(HttpMethod.Post, "api/InterviewSchedule/GetCandidatesForInterviewSchedule", new { SrchRecruitJobCode = 1, PagingRequest = new { PageNumber = 1, PageSize = 10 } });
        await Try(HttpMethod.Get, "api/CandidateInvitation/GetSendInvitation?jobApplyingStageCode=1&personalInterviewStageCode=1&userCode=1");
        await Try(HttpMethod.Post, "api/CandidateInvitation/PostSendInvitation", new { JobApplyingStageCode = 1, PersonalInterviewStageCode = 1, InvitationDate = "2027-02-01", InterviewScheduleCode = 1, SentByEmail = true, EmailSubject = "Invitation", EmailContent = "Dear Sara" });
        await Try(HttpMethod.Get, "api/CandidateInvitation/GetByAppliedJob?recruitJobCode=1&foreignerUserCode=1");
        await Try(HttpMethod.Post, "api/CandidateInvitation/GetCandidatesAppliedJobsByRecJob", new { SrchRecruitJobCode = 1, PagingRequest = new { PageNumber = 1, PageSize = 10 } });
        await Try(HttpMethod.Get, "api/CandidateInvitation/GetSecurityUserBranchForReqJob?recruitJobCode=1");
        await Try(HttpMethod.Post, "api/CandidateInvitation/UpdateJobApplyingStageSendToManger?jobApplyingStageCode=1", new { });
        await Try(HttpMethod.Post, "api/EvaluationParameter", new { Name = "Talk", Arabic_Name = "حديث", IsActive = true, ParameterTypeCode = 1, MaxValueDegree = 10 });
        await Try(HttpMethod.Post, "api/EvaluationInterviewStage", new[] { new { EvaluationParameterCode = 1, PersonalInterviewStageCode = 1 } });
        await Try(HttpMethod.Get, "api/EvaluationInterviewStage/GetEvaluationInterviewStage?personalInterviewStageCode=1");
        await Try(HttpMethod.Get, "api/EvaluationInterviewStage/GetPersonalInterviewStageName/1");
        await Try(HttpMethod.Post, "api/InterviewResult/GetCandidatesForInterviewResult", new { SrchRecruitJobCode = 1, PagingRequest = new { PageNumber = 1, PageSize = 10 } });
        await Try(HttpMethod.Post, "api/InterviewResult/GetJobApplyingStageById?jobApplyingStageCode=1", new { });
        await Try(HttpMethod.Get, "api/InterviewResult/GetInvitationResult?jobApplyingStageCode=1&userCode=1&personalInterviewStageCode=1&recruitJobCode=1");
        await Try(HttpMethod.Get, "api/InterviewResult/GetInterviewDetails?jobApplyingStageCode=1&foreignerUserCode=1&personalInterviewStageCode=1&recruitJobCode=1");
        await Try(HttpMethod.Post, "api/InterviewResult/SaveInterviewResult", new { JobApplyingStageCode = 1, PersonalInterviewStageCode = 1, ForeignerUserCode = 1, RecruitJobCode = 1, AttendInterview = 1, ResultStatus = 1, TestResult = 1, ResultNotes = "good" });
        await Try(HttpMethod.Post, "api/CandidatesStatus/GetCandidateApplyingStages", new { SrchRecruitJobCode = 1, SrchForeignerUserCode = 1, PagingRequest = new { PageNumber = 1, PageSize = 10 } });
        await Try(HttpMethod.Post, "api/ResponsibleForEvaluationStages/GetAllSearch", s);
        await Try(HttpMethod.Put, "api/ResponsibleForEvaluationStages", new { userCode = 1, isChecked = true });
        await Try(HttpMethod.Post, "api/JobOffer/GetCandidatesForJobOffer", new { SrchRecruitJobCode = 1, StrUserCode = "1", PagingRequest = new { PageNumber = 1, PageSize = 10 } });
        await Try(HttpMethod.Get, "api/JobOffer/GetJobOfferNew?recruitJobCode=1&foreignerUserCode=1");
        await Try(HttpMethod.Post, "api/JobOffer/SaveJobOffer", new { RecruitJobCode = 1, ForeignerUserCode = 1, EmailSubject = "Offer", EmailContent = "Welcome", OfferStatus = 1, JobOfferDetails = new object[0] });
        await Try(HttpMethod.Get, "api/JobOffer/GetJobOffer?recruitJobCode=1&foreignerUserCode=1");
        await Try(HttpMethod.Get, "api/JobOffer/GetOfferDetailsById?jobOfferCode=1");
        await Try(HttpMethod.Get, "api/JobOffer/GetMaxJobOfferCode?recruitJobCode=1&foreignerUserCode=1");
        await Try(HttpMethod.Get, "api/JobOffer/GetCandidateJobOfferData?recruitJobCode=1&foreignerUserCode=1");
        await Try(HttpMethod.Get, "api/JobOffer/GetJobOfferParameters?recruitJobCode=1");
        await Try(HttpMethod.Post, "api/JobOffer/UpdateJobOfferSendEmail", new { JobOfferCode = 1, RecruitJobCode = 1, ForeignerUserCode = 1, EmailSubject = "Offer", EmailContent = "Welcome", SendEmail = true });
        await Try(HttpMethod.Get, "api/JobOffer/CandidateDetails?foreignerUserCode=1&recruitJobCode=1");
        await Try(HttpMethod.Get, "api/JobOffer/CandidateDetailsWithGeneralQuestion?foreignerUserCode=1&recruitJobCode=1");
        await Try(HttpMethod.Post, "api/RejectHiring", new { Name = "No show", Arabic_Name = "لم يحضر" });
        await Try(HttpMethod.Get, "api/RejectHiring/1");
        await Try(HttpMethod.Put, "api/RejectHiring/1", new { RejectHiringCode = 1, Name = "Absent", Arabic_Name = "غائب" });
        await Try(HttpMethod.Post, "api/RejectHiring/GetReasonsRejectHiringsSearch", s);
        await Try(HttpMethod.Post, "api/HireCandidates/GetCandidatesForHire", new { SrchRecruitJobCode = 1, StrUserCode = "1", PagingRequest = new { PageNumber = 1, PageSize = 10 } });
        await Try(HttpMethod.Post, "api/HireCandidates/SaveHiringDetails", new { ApplyForJobCode = 1, HireResult = true, HirinigDate = "2027-03-01", Note = "ok", ForeignerUserCode = 1 });
        await Try(HttpMethod.Get, "api/HireCandidates/GetHiringDetails?applyForJobCode=1");
        await Try(HttpMethod.Post, "api/HireCandidates/UpdateCandidateIsHired", new { ApplyForJobCode = 1, RecruitJobCode = 1, ForeignerUserCode = 1, IsHired = true });
        await Try(HttpMethod.Get, "api/HireCandidates/GetHiredStatus");
        await Try(HttpMethod.Get, "api/RecruitEmployeeData/GetRecruitEmployeeByForeignerUser/1");
        await Try(HttpMethod.Get, "api/RecruitEmployeeData/GetRecruitEmployeeExperiances?employeeCode=1");
        await Try(HttpMethod.Get, "api/RecruitmentDashboard/GetAcceptedAndRejectedStatistics/1");
        await Try(HttpMethod.Get, "api/RecruitmentDashboard/GetAcceptedAndRejectedInStageStatistics?srchRecruitJobCode=1");
        await Try(HttpMethod.Get, "api/RecruitmentDashboard/GetHaveOfferStatistics/1");
        await Try(HttpMethod.Get, "api/RecruitmentDashboard/GetHiredStatistics/1");
        await Try(HttpMethod.Get, "api/RecruitmentDashboard/GetCandidatesHired?srchFieldCode=1&srchRecruitJobCode=1");
        await Try(HttpMethod.Get, "api/RecruitmentDashboard/GetCandidateAcceptedAndRejectedInStage?srchFieldCode=1&recruitJobCode=1");
        await Try(HttpMethod.Get, "api/RecruitmentDashboard/GetCandidatesWithJobOffer?srchFieldCode=1&srchRecruitJobCode=1");
        await Try(HttpMethod.Get, "api/RecruitmentDashboard/GetCandidateAcceptedAndRejectedInJobs?srchFieldCode=1&srchRecruitJobCode=1");
        await Try(HttpMethod.Post, "api/Job/GetAllSearch", s);
        await Try(HttpMethod.Get, "api/Job/P1");
        await Try(HttpMethod.Get, "api/Job/GetAllPosition");
    }
}
