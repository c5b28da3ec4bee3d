/*
 * Maps Level to the Levels table keyed by LevelCode, with four short, optional string columns.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using SharedKernel.Global.Entities;

namespace SharedKernel.DAL.DbConfiguration
{
    public class LevelConfig : IEntityTypeConfiguration<Level>
    {
        public void Configure(EntityTypeBuilder<Level> builder)
        {
            builder.HasKey(e => e.LevelCode);

            builder.ToTable("Levels");

            // IsRequired(false) makes these columns nullable, so a level can be saved without
            // Arabic_Name, Name, Acc or JvClass values.
            builder.Property(e => e.Arabic_Name).HasMaxLength(30).IsRequired(false);

            builder.Property(e => e.Name).HasMaxLength(30).IsRequired(false);

            builder.Property(e => e.Acc).HasMaxLength(50).IsRequired(false);

            builder.Property(e => e.JvClass).HasMaxLength(20).IsRequired(false);
        }
    }
}
