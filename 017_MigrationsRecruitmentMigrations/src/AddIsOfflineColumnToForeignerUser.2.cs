using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Migrations.Recruitment.Migrations
{
    /// <inheritdoc />
    public partial class AddIsOfflineColumnToForeignerUser : Migration
    {
    }
}
