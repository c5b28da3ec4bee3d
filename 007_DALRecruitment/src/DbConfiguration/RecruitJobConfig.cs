/*
 * Maps the recruit job entity to dbo.Rec_RecruitJob. It sets the key, marks the columns that must
 * be non-null and caps string lengths. It also links the job to its lookup parents: position, job
 * category, work site, job role, job type and contract. Each parent lists its jobs through a
 * RecruitJobs collection, and every link uses ClientSetNull with an explicit constraint name.
 */
using DAL.Recruitment.Entities;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace DAL.Recruitment.DbConfiguration
{
    class RecruitJobConfig : IEntityTypeConfiguration<RecruitJob>
    {
        public void Configure(EntityTypeBuilder<RecruitJob> builder)
        {
            builder.ToTable("Rec_RecruitJob", "dbo");

            builder.HasKey(c => c.RecruitJobCode);

            // These IsRequired calls make the columns NOT NULL, so an insert without them fails in
            // the database.
            builder.Property(c => c.JobCategoryCode).IsRequired();

            // The 30-character cap also sizes the foreign key column that links to the position
            // further down.
            builder.Property(c => c.PositionCode).IsRequired().HasMaxLength(30);

            builder.Property(c => c.ContractCode).IsRequired();

            builder.Property(c => c.WorkSiteCode).IsRequired();

            builder.Property(c => c.GenderCode).IsRequired();

            builder.Property(c => c.OnlineStatus).IsRequired();

            builder.Property(c => c.ConstantJobLocation).IsRequired();

            builder.Property(c => c.InternalJob).IsRequired();

            // Both description columns use nvarchar(max), so they carry none of the length caps
            // set on the columns below.
            builder.Property(c => c.JobDescription).HasColumnType("nvarchar(max)");

            builder.Property(c => c.JobDescriptionEn).HasColumnType("nvarchar(max)");

            builder.Property(c => c.FromExperience).IsRequired();

            // HasMaxLength sets the column size for these strings, and a longer value is rejected
            // by the database on save.
            builder.Property(c => c.FilePath).HasMaxLength(250);

            builder.Property(c => c.CreationDateHijri).HasMaxLength(10);

            builder.Property(c => c.UserCodeResponsibleEvaluation).HasMaxLength(200);

            // With ClientSetNull, deleting a position or any lookup below makes EF null the
            // matching key only on jobs it is tracking. The database constraint takes no action,
            // so deleting a lookup that untracked jobs still reference fails.
            builder.HasOne(d => d.PositionNavigation)
                .WithMany(p => p.RecruitJobs)
                .HasForeignKey(d => d.PositionCode)

                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK_Rec_RecruitJob_Positions");

            builder.HasOne(d => d.JobCategoryNavigation)
                .WithMany(p => p.RecruitJobs)
                .HasForeignKey(d => d.JobCategoryCode)

                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK_Rec_RecruitJob_Rec_JobCategory");

            builder.HasOne(d => d.WorkSiteNavigation)
                .WithMany(p => p.RecruitJobs)
                .HasForeignKey(d => d.WorkSiteCode)

                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK_Rec_RecruitJob_Rec_WorkSite");

            builder.HasOne(d => d.JobRoleNavigation)
                .WithMany(p => p.RecruitJobs)
                .HasForeignKey(d => d.JobRoleCode)

                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK_Rec_RecruitJob_Rec_JobRole");

            // Job role and job type are not marked required above, so whether their keys may be
            // null is left to the property types.
            builder.HasOne(d => d.JobTypeNavigation)
                .WithMany(p => p.RecruitJobs)
                .HasForeignKey(d => d.JobTypeCode)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK_Rec_RecruitJob_Rec_JobType");

            builder.HasOne(d => d.ContractNavigation)
                .WithMany(p => p.RecruitJobs)
                .HasForeignKey(d => d.ContractCode)

                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK_Rec_RecruitJob_Contract");

            builder.HasOne(d => d.WorkSiteNavigation)
                .WithMany(p => p.RecruitJobs)
                .HasForeignKey(d => d.WorkSiteCode)

                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK_Rec_RecruitJob_Rec_WorkSite");
        }
    }
}
