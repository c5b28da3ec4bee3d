/*
 * Maps Military to dbo.Military keyed by MilitaryCode. Both names are optional and limited to 100
 * characters, and every other property follows EF Core conventions.
 */
using DAL.Recruitment.Entities;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace DAL.Recruitment.DbConfiguration
{
    public class MilitaryConfig : IEntityTypeConfiguration<Military>
    {
        public void Configure(EntityTypeBuilder<Military> builder)
        {
            builder.HasKey(e => e.MilitaryCode);

            builder.ToTable("Military", "dbo");

            builder.Property(e => e.Arabic_Name).HasMaxLength(100);

            builder.Property(e => e.Name).HasMaxLength(100);

        }
    }
}
