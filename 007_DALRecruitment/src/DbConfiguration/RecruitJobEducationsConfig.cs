/*
 * Maps rows that pair a recruit job with an education status to dbo.Rec_RecruitJobEducations,
 * keyed on their own code. Both the status and the job list the rows through RecruitJobEducations.
 */
using DAL.Recruitment.Entities;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace DAL.Recruitment.DbConfiguration
{
    public class RecruitJobEducationsConfig : IEntityTypeConfiguration<RecruitJobEducations>
    {
        public void Configure(EntityTypeBuilder<RecruitJobEducations> builder)
        {
            builder.ToTable("Rec_RecruitJobEducations", "dbo");

            builder.HasKey(e => e.RecruitJobEducationCode);

            // With ClientSetNull, removing an education status or a job does not cascade in the
            // database. EF only nulls the key on rows it is tracking, so untracked rows still
            // referencing the parent make that delete fail.
            builder.HasOne(d => d.EducationStatuNavigation)
                .WithMany(p => p.RecruitJobEducations)
                .HasForeignKey(d => d.EducationStatusCode)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK_Rec_RecruitJobEducations_EducationStatus");

            builder.HasOne(d => d.RecruitJobNavigation)
                .WithMany(p => p.RecruitJobEducations)
                .HasForeignKey(d => d.RecruitJobCode)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK_Rec_RecruitJobEducations_Rec_RecruitJob");
        }
    }
}
