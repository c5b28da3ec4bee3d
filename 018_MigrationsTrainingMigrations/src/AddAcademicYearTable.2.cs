#nullable disable

using Microsoft.EntityFrameworkCore.Migrations;

namespace Migrations.Training.Migrations
{
    /// <inheritdoc />
    public partial class AddAcademicYearTable : Migration
    {
    }
}
