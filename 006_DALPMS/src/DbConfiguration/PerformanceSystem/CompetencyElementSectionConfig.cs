/*
 * Records which sections a competency element applies to in the PMS.CompetencyElementSections
 * table, keyed by the row's own code. The element code is required and its link uses Restrict, so
 * deleting an element fails while section rows still point to it.
 */
using DAL.PMS.Entities.PerformanceSystem;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
namespace DAL.PMS.DbConfiguration.PerformanceSystem
{
    public class CompetencyElementSectionConfig : IEntityTypeConfiguration<CompetencyElementSection>
    {
        public void Configure(EntityTypeBuilder<CompetencyElementSection> builder)
        {
            builder.ToTable("CompetencyElementSections", "PMS");
            #region Primary Key

            builder.HasKey(e => e.CompetencyElementSectionCode);

            #endregion

            #region Columns
            
            builder.Property(c => c.CompetencyElementCode).IsRequired();            
            // Section codes are capped at 20, which is shorter than the 30 used for position codes
            // in the sibling mapping, so the two code kinds are not interchangeable in size.
            builder.Property(c => c.SectionCode).IsRequired().HasMaxLength(20);

            #endregion
            
            #region Relationships

            // CompetencyElementSection -> CompetencyElement (Many-to-One)
            builder.HasOne(d => d.CompetencyElement)
                .WithMany(r => r.CompetencyElementSections)
                .HasForeignKey(d => d.CompetencyElementCode)
                .OnDelete(DeleteBehavior.Restrict);

            #endregion
        }
    }
}
