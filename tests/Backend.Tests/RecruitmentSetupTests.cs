using System.Net;
using System.Text;
using Microsoft.Data.Sqlite;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Backend.Tests;

public class RecruitmentSetupTests : IClassFixture<AdditionalHRApi>
{
    private readonly AdditionalHRApi _api;
    private static readonly object AllRows = new { PagingRequest = new { PageNumber = 1, PageSize = 50 } };

    public RecruitmentSetupTests(AdditionalHRApi api) => _api = api;

    // The ERP's and the candidate portal's rows that no job of this program creates.
    private async Task Seed(string database, string sql)
    {
        await _api.Get("api/RecruitmentCommon/GetSymbol");
        using var connection = new SqliteConnection($"Data Source={Path.Combine(_api.Folder, database + ".db")}");
        connection.Open();
        using var command = connection.CreateCommand();
        command.CommandText = sql;
        command.ExecuteNonQuery();
    }

    private async Task<JToken> SendWithHeader(HttpMethod method, string url, object body, string header, string value)
    {
        var request = new HttpRequestMessage(method, url);
        request.Headers.Add("UserCode", "1");
        request.Headers.Add(header, value);
        if (body != null) request.Content = new StringContent(JsonConvert.SerializeObject(body), Encoding.UTF8, "application/json");
        var response = await _api.CreateClient().SendAsync(request);
        var text = await response.Content.ReadAsStringAsync();
        Assert.True(response.IsSuccessStatusCode, $"{method} {url}: {(int)response.StatusCode} {text}");
        return JToken.Parse(text);
    }

    [Fact]
    public async Task ACompanyDomainIsCreatedSearchedUpdatedAndDeleted()
    {
        var id = (int)(await _api.Post("api/CompanyDomain", new { Name = "Banking", Arabic_Name = "بنوك" }))["companyDomainCode"];

        await _api.Put($"api/CompanyDomain/{id}", new { Name = "Retail banking", Arabic_Name = "بنوك" });
        var found = await _api.Post("api/CompanyDomain/GetCompanyDomainSearch", new { IsQuickSearch = true, SrchQuickSearch = "Retail" });
        Assert.Equal(id, (int)found["items"].Single()["companyDomainCode"]);
        Assert.False((bool)await _api.Get($"api/CompanyDomain/IsCompanyDomainExistinJobs?id={id}"));

        await _api.Delete($"api/CompanyDomain/{id}");
        Assert.Equal("No data exists", (string)(await _api.Get($"api/CompanyDomain/{id}", HttpStatusCode.InternalServerError))["title"]);
    }

    [Fact]
    public async Task ACompanySizeIsListedAsItsRange()
    {
        var id = (int)(await _api.Post("api/CompanySize", new { FromSize = 10, ToSize = 50 }))["companySizeCode"];
        await _api.Put($"api/CompanySize/{id}", new { FromSize = 10, ToSize = 100 });

        var list = await SendWithHeader(HttpMethod.Get, "api/CompanySize/GetCompanySizeList", null, "Culture", "en");
        Assert.Equal(" From 10 To 100", (string)list.Single(s => (int)s["companySizeCode"] == id)["fromToDesc"]);
        await _api.Delete($"api/CompanySize/{id}");
    }

    [Fact]
    public async Task TheEndorsementIsSavedAndReadAsTheFirst()
    {
        var id = (int)(await _api.Post("api/Endorsement", new { Endorsement = "I confirm", Arabic_Endorsement = "أقر" }))["endorsementCode"];
        await _api.Put($"api/Endorsement/{id}", new { Endorsement = "I confirm the data", Arabic_Endorsement = "أقر", CreatedBy = 1 });

        var first = await _api.Get("api/Endorsement/GetFirstEndorsement");
        Assert.Equal(("I confirm the data", 1), ((string)first["endorsement"], (int)first["modifiedBy"]));
    }

    [Fact]
    public async Task AnInterviewStageIsCreatedSearchedAndDeleted()
    {
        var stage = new { Name = "Technical", Arabic_Name = "فنية", Subject = "Invitation", Body = "Dear candidate", NeedInvatition = true };
        var id = (int)(await _api.Post("api/JobApplySteps", stage))["personalInterviewStageCode"];

        Assert.True((bool)(await _api.Get($"api/JobApplySteps/{id}"))["needInvatition"]);
        await _api.Put($"api/JobApplySteps/{id}", new { stage.Name, stage.Arabic_Name, stage.Subject, Body = "Dear applicant" });
        var found = await _api.Post("api/JobApplySteps/GetPersonalInterviewStagessSearch", new { IsQuickSearch = true, SrchQuickSearch = "Dear" });
        Assert.Contains(found["items"], s => (int)s["personalInterviewStageCode"] == id);

        await _api.Delete($"api/JobApplySteps/{id}");
        await _api.Get($"api/JobApplySteps/{id}", HttpStatusCode.InternalServerError);
    }

    [Fact]
    public async Task AnEvaluationParameterKeepsItsChoicesAndInterviewStages()
    {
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

        var forStage = await _api.Get($"api/EvaluationParameter/GetEvaluationParameterForInterviewStage?parameterTypeCode=1&personalInterviewStageCode={stage}");
        Assert.True((bool)forStage.Single(p => (int)p["evaluationParameterCode"] == id)["isParameterUsed"]);
        var stored = await _api.Get($"api/EvaluationParameter/{id}");
        Assert.Equal(new[] { "Good", "Bad" }, stored["evaluationParameterChoice"].Select(c => (string)c["description"]));

        await _api.Put($"api/EvaluationParameter/{id}", new { EvaluationParameterCode = id, parameter.Name, parameter.Arabic_Name, IsActive = false, ParameterTypeCode = 1,
            EvaluationParameterChoice = new[] { new { Description = "Fair", IsTrue = true } } });
        stored = await _api.Get($"api/EvaluationParameter/{id}");
        Assert.Equal((false, "Fair"), ((bool)stored["isActive"], (string)stored["evaluationParameterChoice"].Single()["description"]));
        await _api.Delete($"api/EvaluationParameter/{id}", HttpStatusCode.Conflict);
    }
}
