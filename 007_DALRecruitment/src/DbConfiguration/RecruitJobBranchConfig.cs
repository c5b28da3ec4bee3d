/*
 * Maps job branch rows to dbo.Rec_RecruitJobBranchs, keyed on their own code. Each branch is
 * linked to its recruit job, which lists them through RecruitJobBranchs.
 */
using DAL.Recruitment.Entities;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace DAL.Recruitment.DbConfiguration
{
    public class RecruitJobBranchConfig : IEntityTypeConfiguration<RecruitJobBranch>
    {
        public void Configure(EntityTypeBuilder<RecruitJobBranch> builder)
        {
            builder.ToTable("Rec_RecruitJobBranchs", "dbo");

            builder.HasKey(e => e.RecruitJobBranchCode);

            // The constraint name is set explicitly rather than left to EF's naming convention,
            // and deletes of a job are not cascaded to its branches.
            builder.HasOne(d => d.RecruitJob)
                .WithMany(p => p.RecruitJobBranchs)
                .HasForeignKey(d => d.RecruitJobCode)

                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK_Rec_RecruitJobBranchs_Rec_RecruitJob");
        }
    }
}
