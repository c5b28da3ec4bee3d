/*
 * Gives the partial EF Core migration class AddKPIElements an explicit parameterless constructor.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Migrations.PMS.Migrations
{
    public partial class AddKPIElements : Migration
    {
        /// <summary>
        /// The body is empty, so only base Migration construction runs.
        /// </summary>
        public AddKPIElements()
        {
        }
    }
}
