using Microsoft.EntityFrameworkCore.Migrations;

namespace Migrations.PMS.Migrations
{
    /// <inheritdoc />
    public partial class ModifiyCompetencyElementMaxLength : Migration
    {
    }
}
