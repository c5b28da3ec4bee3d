using DAL.AdditionalHR.ApplicationContext;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;

namespace Migrations.AdditionalHR.Migrations
{
    [DbContext(typeof(AdditionalHRContext))]
    partial class AdditionalHRContextModelSnapshot : ModelSnapshot
    {
    }
}
