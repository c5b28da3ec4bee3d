/*
 * Checks the audit stamp helper on its own. Then drives the AdditionalHR program with the headers
 * that switch auditing on and reads the rows it writes into its log file.
 */
using SharedKernel.Global.Entities;
using Xunit;

namespace Backend.Tests;

public class AuditStampTests
{
    [Fact]
    public void AnUpdateKeepsTheCreatorAndStampsTheModifier()
    {
        // With an existing record and AllProperties, the creator and creation date come from that
        // record, while the modifier and modification date take the values passed, here 9 and now.
        var created = new CreateModify { CreatedBy = 7, CreationDate = new DateTime(2026, 1, 2) };
        var now = new DateTime(2026, 12, 15);

        var stamp = CreateModify.FillAuditProperty(now, 9, CreateModify.FillOptions.AllProperties, created);

        Assert.Equal((7, new DateTime(2026, 1, 2)), (stamp.CreatedBy, stamp.CreationDate));
        Assert.Equal((9, now), (stamp.ModifiedBy.Value, stamp.ModificationDate.Value));
    }
}

// The front end turns auditing on and names the menu and the Windows user; a proxy names the caller's address (the
// test server gives none).
public class AuditedApi : AdditionalHRApi
{
    /// <summary>
    /// These headers go on every request of every client this fixture creates; UserCode still comes
    /// per request from Send.
    /// </summary>
    protected override void ConfigureClient(HttpClient client)
    {
        base.ConfigureClient(client);
        client.DefaultRequestHeaders.Add("IsAuditingDataEnabled", "true");
        client.DefaultRequestHeaders.Add("MenuCode", "77");
        client.DefaultRequestHeaders.Add("WinUserName", @"HR\sara");
        client.DefaultRequestHeaders.Add("X-Forwarded-For", "10.1.2.3");
    }
}

public class AuditDataTests : IClassFixture<AuditedApi>
{
    private readonly AuditedApi _api;

    public AuditDataTests(AuditedApi api) => _api = api;

    [Fact]
    public async Task AnAuditedSaveLeavesRowsWithTheCallersUserMenuAndAddress()
    {
        // The first request lets the program set up its files before rows are written into them.
        await _api.Get("api/SurveyCategory");
        // User 1 and menu 77 supply the names the audit rows are expected to carry in
        // UserDescription and MenuDescription.
        _api.Rows("AdditionalHR", "INSERT INTO SecurityUser (SecurityUserCode, Name, Arabic_Name, IsActive, IsAdmin, IsEditable, RecieveEmailNotifications, RecruitResponsibleInterview, SecurityGroupCode, SecurityLevel) VALUES (1, 'admin', 'مدير', 1, 1, 0, 0, 0, 1, 1); " +
            "INSERT INTO SystemMenu (SystemMenuCode, Name, Arabic_Name, IsVisible, ShowInPrivilegePage) VALUES (77, 'Survey categories', 'فئات', 1, 1)");

        await _api.Post("api/SurveyCategory", new { Name = "Audited", Arabic_Name = "مدقق" });
        // The POST's answer is not read; the new code is found by name in the list.
        var id = (int)(await _api.Get("api/SurveyCategory")).Single(c => (string)c["name"] == "Audited")["surveyCategoryCode"];
        await _api.Put($"api/SurveyCategory/{id}", new { SurveyCategoryCode = id, Name = "Audited 2", Arabic_Name = "مدقق" });

        // Audit rows live in the separate AdditionalHR_Log file. The fields are joined into one
        // string per row and ordered by access time, so the create comes before the update.
        var rows = _api.Rows("AdditionalHR_Log", "SELECT AuditType || '|' || UserCode || '|' || MenuCode || '|' || IPAddress || '|' || UserNameWin || '|' || UserDescription || '|' || MenuDescription FROM AuditData WHERE TableName = 'dbo.SurveyCategory' ORDER BY TimeAccessed");
        Assert.Equal(new[] { @"C|1|77|10.1.2.3|HR\sara|admin|Survey categories", @"U|1|77|10.1.2.3|HR\sara|admin|Survey categories" }, rows);
    }
}
