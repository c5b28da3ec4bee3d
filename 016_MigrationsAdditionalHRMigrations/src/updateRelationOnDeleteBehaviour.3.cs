#pragma warning disable CA1814 // Prefer jagged arrays over multidimensional

namespace Migrations.AdditionalHR.Migrations
{
    using Microsoft.EntityFrameworkCore.Infrastructure;
    using Microsoft.EntityFrameworkCore.Migrations;

    /// <inheritdoc />
    [DbContext(typeof(DAL.AdditionalHR.ApplicationContext.AdditionalHRContext))]
    [Migration("20251015074045_updateRelationOnDeleteBehaviour")]
    public partial class updateRelationOnDeleteBehaviour : Migration
    {
    }
}
#pragma warning restore CA1814 // Prefer jagged arrays over multidimensional
