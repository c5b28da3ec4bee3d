/*
 * Maps the link between a recruit job and the columns it shows online onto
 * dbo.Rec_RecruitJobOnlineColumn. Each row has one parent on each side, and both parent entities
 * expose these rows as RecruitJobOnlineColumns.
 */
using DAL.Recruitment.Entities;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace DAL.Recruitment.DbConfiguration;

public class RecruitJobOnlineColumnConfig : IEntityTypeConfiguration<RecruitJobOnlineColumn>
{
    public void Configure(EntityTypeBuilder<RecruitJobOnlineColumn> builder)
    {
        builder.ToTable("Rec_RecruitJobOnlineColumn", "dbo");

        builder.HasKey(e => e.RecruitJobOnlineColumnCode);
        // ClientSetNull nulls the key only on rows EF is tracking. The constraint itself takes no
        // action, so deleting a column that untracked rows still reference fails.
        builder.HasOne(d => d.ShowOnlineRecruitColumnNavigation).WithMany(p => p.RecruitJobOnlineColumns)
            .HasForeignKey(d => d.RecruitColumnCode)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_Rec_RecruitJobOnlineColumn_Rec_ShowOnlineRecruitColumn");

        builder.HasOne(d => d.Rec_RecruitJobNavigation).WithMany(p => p.RecruitJobOnlineColumns)
            .HasForeignKey(d => d.RecruitJobCode)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_Rec_RecruitJobOnlineColumn_Rec_RecruitJob");
    }
}
