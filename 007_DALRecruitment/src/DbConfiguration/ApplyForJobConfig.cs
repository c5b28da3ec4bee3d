/*
 * Maps the ApplyForJob entity for Entity Framework Core. Rows are stored in dbo.Rec_ApplyForJob
 * and keyed by ApplyForJobCode. Each application is linked to a foreign user, a personal interview
 * stage and a recruit job through three many-to-one relationships.
 */
using DAL.Recruitment.Entities;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using SharedKernel.Global.Entities;
using SharedKernel.Global;
using SharedKernel;

namespace DAL.Recruitment.DbConfiguration;

public class ApplyForJobConfig : IEntityTypeConfiguration<ApplyForJob>
{
    public void Configure(EntityTypeBuilder<ApplyForJob> builder)
    {
        builder.HasKey(c => c.ApplyForJobCode);

        builder.ToTable("Rec_ApplyForJob", "dbo");

        #region Relationships

        // ClientSetNull gives the database constraint no delete action. Deleting a foreign user
        // who still has applications therefore fails in the database, unless EF Core has already
        // nulled ForeignerUserCode on the tracked applications.
        builder.HasOne(d => d.ForeignerUserNavigation)
            .WithMany(p => p.ApplyForJobs)
            .HasForeignKey(d => d.ForeignerUserCode)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_Rec_ApplyForJob_ForeignerUser");

        // Same ClientSetNull rule, applied to interview stages.
        builder.HasOne(d => d.PersonalInterviewStagesNavigation)
            .WithMany(p => p.ApplyForJobs)
            .HasForeignKey(d => d.PersonalInterviewStageCode)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_Rec_ApplyForJob_Rec_PersonalInterviewStages");

        // Same rule for recruit jobs. The constraint names set here are the names migrations give
        // the foreign keys.
        builder.HasOne(d => d.RecruitJobNavigation)
            .WithMany(p => p.ApplyForJobs)
            .HasForeignKey(d => d.RecruitJobCode)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_Rec_ApplyForJob_Rec_RecruitJob");

        #endregion Relationships

    }

}
