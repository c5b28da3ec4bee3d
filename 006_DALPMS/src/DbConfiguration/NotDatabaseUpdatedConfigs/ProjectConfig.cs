/*
 * Maps Project to the Projects table with ProjectCode as its key; nothing else is configured here,
 * so its other columns follow EF Core conventions.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using SharedKernel.Global;
using SharedKernel.Global.Entities;
using SharedKernel.PMS;



using DAL.PMS.Entities.PerformanceSystem;
using DAL.PMS.Entities;


namespace DAL.PMS.DbConfiguration.NotDatabaseUpdatedConfigs
{
    public class ProjectConfig : IEntityTypeConfiguration<Project>
    {
        public void Configure(EntityTypeBuilder<Project> builder)
        {
            builder.ToTable("Projects");

            builder.HasKey(e => e.ProjectCode);

        }
    }
}
