/*
 * Maps dbo.Rec_RecruitEmployeeUndeclaredPosition, which pairs a recruit employee with a position.
 * Each row has its own key, RecruitEmployeeUndeclaredPositionCode, and this mapping sets no unique
 * index on the pair.
 */
using DAL.Recruitment.Entities;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

#nullable disable

namespace DAL.Recruitment.DbConfiguration;

internal class RecruitEmployeeUndeclaredPositionConfig : IEntityTypeConfiguration<RecruitEmployeeUndeclaredPosition>
{
    public void Configure(EntityTypeBuilder<RecruitEmployeeUndeclaredPosition> builder)
    {
        builder.ToTable("Rec_RecruitEmployeeUndeclaredPosition", "dbo");

        builder.HasKey(e => e.RecruitEmployeeUndeclaredPositionCode);

        builder.HasOne(d => d.PositionNavigation).WithMany(p => p.RecruitEmployeeUndeclaredPositions)
            .HasForeignKey(d => d.PositionCode)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_Rec_RecruitEmployeeUndeclaredPosition_Positions");

        builder.HasOne(d => d.RecruitEmployeeNavigation).WithMany(p => p.RecruitEmployeeUndeclaredPositions)
            .HasForeignKey(d => d.RecruitEmployeeCode)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_Rec_RecruitEmployeeUndeclaredPosition_Rec_RecruitEmployee");
    }
}
