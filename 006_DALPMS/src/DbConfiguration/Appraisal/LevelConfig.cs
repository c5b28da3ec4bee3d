/*
 * Maps the Level entity to the Levels table in the dbo schema, keyed by LevelCode. All other
 * properties follow EF Core conventions.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using SharedKernel.Global.Entities;
using SharedKernel.PMS;

#nullable disable
namespace DAL.PMS.DbConfiguration.Appraisal
{
    public class LevelConfig : IEntityTypeConfiguration<Level>
    {
        public void Configure(EntityTypeBuilder<Level> builder)
        {
            builder.ToTable("Levels", DatabaseSettingsFields.DboSchema);
            builder.HasKey(b => b.LevelCode);

        }
    }
}
