/*
 * Stores which levels apply to a competency element in the PMS.CompetencyElementLevels table,
 * keyed by the row's own code rather than by the element and level pair. Both codes are required.
 * The element link uses Restrict, so an element cannot be deleted while level rows still reference
 * it.
 */
using DAL.PMS.Entities.PerformanceSystem;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
namespace DAL.PMS.DbConfiguration.PerformanceSystem
{
    public class CompetencyElementLevelConfig : IEntityTypeConfiguration<CompetencyElementLevel>
    {
        public void Configure(EntityTypeBuilder<CompetencyElementLevel> builder)
        {
            // The second argument puts the table in the PMS schema instead of the default schema.
            builder.ToTable("CompetencyElementLevels", "PMS");
            #region Primary Key

            builder.HasKey(e => e.CompetencyElementLevelCode);

            #endregion

            #region Columns

            builder.Property(c => c.CompetencyElementCode).IsRequired();
            builder.Property(c => c.LevelCode).IsRequired();

            #endregion
            
            #region Relationships

            // CompetencyElementLevel -> CompetencyElement (Many-to-One)
            builder.HasOne(d => d.CompetencyElement)
                .WithMany(r => r.CompetencyElementLevels)
                .HasForeignKey(d => d.CompetencyElementCode)
                .OnDelete(DeleteBehavior.Restrict);

            #endregion
        }
    }
}
