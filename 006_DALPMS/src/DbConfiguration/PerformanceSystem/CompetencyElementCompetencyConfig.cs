/*
 * Maps CompetencyElementCompetency to PMS.CompetencyElementCompetencies, linking a competency
 * element to a competency. Rows are keyed by their own code, not by the pair, and both foreign
 * keys are required. Deleting an element or a competency does not cascade to these link rows in
 * the database.
 */
using DAL.PMS.Entities.PerformanceSystem;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace DAL.PMS.DbConfiguration.PerformanceSystem;
public class CompetencyElementCompetencyConfig : IEntityTypeConfiguration<CompetencyElementCompetency>
{
    public void Configure(EntityTypeBuilder<CompetencyElementCompetency> builder)
    {
        builder.ToTable("CompetencyElementCompetencies", "PMS");

        builder.HasKey(e => e.CompetencyElementCompetencyCode);

        builder.Property(c => c.CompetencyElementCode)
            .IsRequired();
        
        builder.Property(c => c.CompetencyCode)
            .IsRequired();

        // Relationships

        builder.HasOne(d => d.CompetencyElement)
           .WithMany(r => r.CompetencyElementCompetencies)
           .HasForeignKey(d => d.CompetencyElementCode)
           .OnDelete(DeleteBehavior.ClientSetNull);

        // Both sides expose a CompetencyElementCompetencies collection, so the link can be
        // navigated from an element or from a competency.
        builder.HasOne(d => d.Competency)
          .WithMany(r => r.CompetencyElementCompetencies)
          .HasForeignKey(d => d.CompetencyCode)
          .OnDelete(DeleteBehavior.ClientSetNull);
    }
}
