/*
 * Records which positions a competency element applies to in the PMS.CompetencyElementPositions
 * table, with the row's own code as key. The element code is required and its link uses Restrict,
 * so an element that still has position rows cannot be removed by a cascading delete.
 */
using DAL.PMS.Entities.PerformanceSystem;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
namespace DAL.PMS.DbConfiguration.PerformanceSystem
{
    public class CompetencyElementPositionConfig : IEntityTypeConfiguration<CompetencyElementPosition>
    {
        public void Configure(EntityTypeBuilder<CompetencyElementPosition> builder)
        {
            builder.ToTable("CompetencyElementPositions", "PMS");
            #region Primary Key

            builder.HasKey(e => e.CompetencyElementPositionCode);

            #endregion

            #region Columns

            builder.Property(c => c.CompetencyElementCode).IsRequired();
            // The cap of 30 sets the column size. Unlike the element code, the position code is
            // not tied to another table in this mapping.
            builder.Property(c => c.PositionCode).IsRequired().HasMaxLength(30);

            #endregion
            
            #region Relationships

            // CompetencyElementPosition -> CompetencyElement (Many-to-One)
            builder.HasOne(d => d.CompetencyElement)
                .WithMany(r => r.CompetencyElementPositions)
                .HasForeignKey(d => d.CompetencyElementCode)
                .OnDelete(DeleteBehavior.Restrict);

            #endregion
        }
    }
}
