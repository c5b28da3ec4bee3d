/*
 * Maps CompetencyApprovalSignature to PMS.CompetencyApprovalSignatures. Each row holds a user
 * code, step number, turn and approved flag for one competency approval, plus two optional
 * comments capped by the _500_ length constant. Rows point to their approval through
 * CompetencyApprovalCode, and deleting the approval does not cascade to them in the database.
 */
using DAL.PMS.Entities.PerformanceSystem;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using SharedKernel.PMS;

namespace DAL.PMS.DbConfiguration.PerformanceSystem;
public class CompetencyApprovalSignatureConfig : IEntityTypeConfiguration<CompetencyApprovalSignature>
{
    public void Configure(EntityTypeBuilder<CompetencyApprovalSignature> builder)
    {
        builder.ToTable("CompetencyApprovalSignatures", "PMS");

        builder.HasKey(e => e.CompetencyApprovalSignCode);

        builder.Property(c => c.CompetencyApprovalCode)
            .IsRequired();
        builder.Property(c => c.UserCode)
            .IsRequired();          
        builder.Property(c => c.StepNumber)
            .IsRequired();
        builder.Property(c => c.Turn)
            .IsRequired();
        builder.Property(c => c.Approved)
            .IsRequired();
        // Both comment columns are nullable, so a signature can be saved with neither comment
        // filled in.
        builder.Property(c => c.SignatureComment)
            .IsRequired(false)
            .HasMaxLength(PropertiesLengthFields._500_);

        builder.Property(c => c.SignatureCommentInverse)
            .IsRequired(false)
            .HasMaxLength(PropertiesLengthFields._500_);

        // Relationships
        builder.HasOne(d => d.CompetencyApproval)
           .WithMany(r => r.CompetencyApprovalSignatures)
           .HasForeignKey(d => d.CompetencyApprovalCode)
           .OnDelete(DeleteBehavior.ClientSetNull);

    }
}
