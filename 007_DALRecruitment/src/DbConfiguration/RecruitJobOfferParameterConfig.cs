/*
 * Maps rows pairing a recruit job with a job offer parameter to dbo.Rec_RecruitJobOfferParameter,
 * keyed on their own code. Both the parameter and the job list these rows through
 * RecruitJobOfferParameters.
 */
using DAL.Recruitment.Entities;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace DAL.Recruitment.DbConfiguration
{
    public class RecruitJobOfferParameterConfig : IEntityTypeConfiguration<RecruitJobOfferParameter>
    {
        public void Configure(EntityTypeBuilder<RecruitJobOfferParameter> builder)
        {
            builder.ToTable("Rec_RecruitJobOfferParameter", "dbo");

            builder.HasKey(e => e.RecruitJobOfferParameterCode);

            // Both links use ClientSetNull and explicit constraint names. Deleting a parameter or
            // a job never cascades to these rows, and EF nulls keys only on rows it is tracking.
            builder.HasOne(d => d.JobOfferParameterNavigation)
                .WithMany(p => p.RecruitJobOfferParameters)
                .HasForeignKey(d => d.JobOfferParameterCode)

                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK_Rec_RecruitJobOfferParameter_Rec_JobOfferParameter");

            builder.HasOne(d => d.RecruitJobNavigation)
                .WithMany(p => p.RecruitJobOfferParameters)
                .HasForeignKey(d => d.RecruitJobCode)

                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK_Rec_RecruitJobOfferParameter_Rec_RecruitJob");
        }
    }
}
