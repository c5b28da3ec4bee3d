/*
 * Maps JobOfferDetail to dbo.Rec_JobOfferDetail, keyed by JobOfferDetailCode. Each detail stores
 * parameter values and is the dependent side of two links, one to a JobOfferParameter and one to a
 * JobOffer. Both principals reach their details through a JobOfferDetails collection.
 */
using DAL.Recruitment.Entities;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace DAL.Recruitment.DbConfiguration
{
    public class JobOfferDetailConfig : IEntityTypeConfiguration<JobOfferDetail>
    {
        public void Configure(EntityTypeBuilder<JobOfferDetail> builder)
        {
            builder.ToTable("Rec_JobOfferDetail", "dbo");

            builder.HasKey(c => c.JobOfferDetailCode);
            // ParameterValue is a NOT NULL column of up to 100 characters; ParameterValue2 may be
            // null and holds up to 250.
            builder.Property(c => c.ParameterValue).IsRequired().HasMaxLength(100);
            builder.Property(c => c.ParameterValue2).HasMaxLength(250);

            builder.HasOne(d => d.JobOfferParameterNavigation)
                     .WithMany(p => p.JobOfferDetails)
                     .HasForeignKey(d => d.JobOfferParameterCode)
                     .OnDelete(DeleteBehavior.ClientSetNull)
                     .HasConstraintName("FK_Rec_JobOfferDetail_Rec_JobOfferParameter");

            // Deleting an offer nulls JobOfferCode only on details EF is tracking. Any other
            // detail rows still pointing at it make the database reject the delete.
            builder.HasOne(d => d.Rec_JobOfferNavigation)
                   .WithMany(p => p.JobOfferDetails)
                   .HasForeignKey(d => d.JobOfferCode)
                   .OnDelete(DeleteBehavior.ClientSetNull)
                   .HasConstraintName("FK_Rec_JobOfferDetail_Rec_JobOffer");

        }
    }
}
