/*
 * Declares an Entity Framework Core migration class, with an empty public parameterless
 * constructor.
 */
using DAL.PMS.ApplicationContext;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Migrations.PMS.Migrations
{
    /// <inheritdoc />
    public partial class updateSectionPositionLength : Migration
    {
        /// <summary>
        /// Adds no setup of its own; only the implicit base Migration constructor runs.
        /// </summary>
        public updateSectionPositionLength()
        {
        }
    }
}
