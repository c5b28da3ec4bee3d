namespace Migrations.Training.Migrations
{
    using DAL.Training.ApplicationContext;
    using Microsoft.EntityFrameworkCore;
    using Microsoft.EntityFrameworkCore.Infrastructure;

    [DbContext(typeof(TrainingContext))]
    internal partial class TrainingContextModelSnapshot : ModelSnapshot
    {
        /// <summary>
        /// EF Core tooling creates the snapshot by reflection, so a parameterless constructor must
        /// stay.
        /// </summary>
        public TrainingContextModelSnapshot()
        {
        }
    }
}
