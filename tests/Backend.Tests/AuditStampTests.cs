using SharedKernel.Global.Entities;
using Xunit;

namespace Backend.Tests;

public class AuditStampTests
{
    [Fact]
    public void AnUpdateKeepsTheCreatorAndStampsTheModifier()
    {
        var created = new CreateModify { CreatedBy = 7, CreationDate = new DateTime(2026, 1, 2) };
        var now = new DateTime(2026, 12, 15);

        var stamp = CreateModify.FillAuditProperty(now, 9, CreateModify.FillOptions.AllProperties, created);

        Assert.Equal((7, new DateTime(2026, 1, 2)), (stamp.CreatedBy, stamp.CreationDate));
        Assert.Equal((9, now), (stamp.ModifiedBy.Value, stamp.ModificationDate.Value));
    }
}
