#nullable disable

using DAL.Training.ApplicationContext;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#pragma warning disable CA1814 // Prefer jagged arrays over multidimensional

namespace Migrations.Training.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(TrainingContext))]
    [Migration("20260329101047_AddCoursePlansIsRequiredPositionCourse")]
    public partial class AddCoursePlansIsRequiredPositionCourse : Migration
    {
    }
}
