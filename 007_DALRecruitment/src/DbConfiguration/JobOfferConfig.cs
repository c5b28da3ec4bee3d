/*
 * Maps JobOffer to dbo.Rec_JobOffer with JobOfferCode as key. Each offer is linked to one foreign
 * user and one recruit job, and both of those list their offers in a JobOffers collection.
 */
using DAL.Recruitment.Entities;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;


namespace DAL.Recruitment.DbConfiguration
{
    public class JobOfferConfig : IEntityTypeConfiguration<JobOffer>
    {
        public void Configure(EntityTypeBuilder<JobOffer> builder)
        {
            builder.ToTable("Rec_JobOffer", "dbo");

            builder.HasKey(c => c.JobOfferCode);

            // ClientSetNull makes EF clear ForeignerUserCode on tracked offers when their user is
            // deleted. The database constraint does not cascade, so untracked offers that still
            // point at the user make the delete fail.
            builder.HasOne(d => d.ForeignerUserNavigation)
                    .WithMany(p => p.JobOffers)
                    .HasForeignKey(d => d.ForeignerUserCode)
                    .OnDelete(DeleteBehavior.ClientSetNull)
                    .HasConstraintName("FK_Rec_JobOffer_ForeignerUser");

            // The same rule holds for RecruitJobCode; migrations create the constraint under the
            // given name.
            builder.HasOne(d => d.RecruitJobNavigation)
                    .WithMany(p => p.JobOffers)
                    .HasForeignKey(d => d.RecruitJobCode)
                    .OnDelete(DeleteBehavior.ClientSetNull)
                    .HasConstraintName("FK_Rec_JobOffer_Rec_RecruitJob");
        }
    }
}
