/*
 * Maps the stages set for a recruit job onto dbo.Rec_RecruitJobStages, tying each row to one job
 * and one personal interview stage; both parents list these rows under RecruitJobStages.
 */
using DAL.Recruitment.Entities;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace DAL.Recruitment.DbConfiguration;
public class RecruitJobStagesConfig : IEntityTypeConfiguration<RecruitJobStages>
{
    public void Configure(EntityTypeBuilder<RecruitJobStages> builder)
    {
        builder.ToTable("Rec_RecruitJobStages", "dbo");

        builder.HasKey(e => e.RecruitJobStageCode);

        builder.HasOne(d => d.RecruitJobNavigation).WithMany(p => p.RecruitJobStages)
            .HasForeignKey(d => d.RecruitJobCode)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_Rec_RecruitJobStages_Rec_RecruitJob");

        // With ClientSetNull, removing an interview stage sets this key to null only on tracked
        // rows; untracked rows make the delete fail at the constraint.
        builder.HasOne(d => d.PersonalInterviewStagesNavigation).WithMany(p => p.RecruitJobStages)
            .HasForeignKey(d => d.PersonalInterviewStageCode)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_Rec_RecruitJobStages_Rec_PersonalInterviewStages");
    }
}
