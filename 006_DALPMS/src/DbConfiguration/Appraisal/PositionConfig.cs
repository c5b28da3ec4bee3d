/*
 * Maps the Position entity to the Positions table in the dbo schema, keyed by PositionCode. Other
 * properties follow EF Core conventions.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using SharedKernel.Global.Entities;
using SharedKernel.PMS;

#nullable disable
namespace DAL.PMS.DbConfiguration.Appraisal
{
    public class PositionConfig : IEntityTypeConfiguration<Position>
    {
        public void Configure(EntityTypeBuilder<Position> builder)
        {
            builder.ToTable("Positions", DatabaseSettingsFields.DboSchema);
            builder.HasKey(b => b.PositionCode);
        }
    }
}
