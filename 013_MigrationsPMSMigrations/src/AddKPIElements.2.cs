using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Migrations.PMS.Migrations
{
    [DbContext(typeof(DAL.PMS.ApplicationContext.PMSContext))]
    [Migration("20241023064237_AddKPIElements")]
    public partial class AddKPIElements : Migration
    {
        /// <summary>
        /// EF Core instantiates migrations by reflection, so this constructor must stay public and
        /// parameterless.
        /// </summary>
        public AddKPIElements()
        {
        }
    }
}
