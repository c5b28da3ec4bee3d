/*
 * Maps the CompetencyCompetencyType link rows to PMS.CompetencyCompetencyTypes, a join table
 * pairing a competency with a competency type. Rows are keyed on their own ID rather than on the
 * pair of codes, so nothing here stops the same pair appearing twice. Deleting either parent does
 * not cascade to the links.
 */
using DAL.PMS.Entities.PerformanceSystem;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace DAL.PMS.DbConfiguration.PerformanceSystem;
public class CompetencyCompetencyTypeConfig : IEntityTypeConfiguration<CompetencyCompetencyType>
{
    public void Configure(EntityTypeBuilder<CompetencyCompetencyType> builder)
    {
        builder.ToTable("CompetencyCompetencyTypes", "PMS");

        builder.HasKey(e => e.ID);

        builder.Property(c => c.CompetencyCode)
            .IsRequired();
        
        builder.Property(c => c.CompetencyTypeCode)
            .IsRequired();

        // Relationships

        builder.HasOne(d => d.Competency)
           .WithMany(r => r.CompetencyCompetencyTypes)
           .HasForeignKey(d => d.CompetencyCode)
           .OnDelete(DeleteBehavior.ClientSetNull);

        builder.HasOne(d => d.CompetencyType)
          .WithMany(r => r.CompetencyCompetencyTypes)
          .HasForeignKey(d => d.CompetencyTypeCode)
          .OnDelete(DeleteBehavior.ClientSetNull);
    }
}
