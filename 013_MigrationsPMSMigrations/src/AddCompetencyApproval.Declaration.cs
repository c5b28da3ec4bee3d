using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Migrations.PMS.Migrations
{
    /// <inheritdoc />
    public partial class AddCompetencyApproval : Migration
    {
    }
}
