/*
 * Maps skills of a recruit employee to dbo.Rec_RecruitEmployeeSkill, each with a required name of
 * up to 150 characters and links to the recruit employee and, through the Rec_SkillLevel
 * navigation, to a skill level.
 */
using DAL.Recruitment.Entities;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace DAL.Recruitment.DbConfiguration;

public class RecruitEmployeeSkillConfig : IEntityTypeConfiguration<RecruitEmployeeSkill>
{
    public void Configure(EntityTypeBuilder<RecruitEmployeeSkill> builder)
    {
        builder.ToTable("Rec_RecruitEmployeeSkill", "dbo");

        builder.HasKey(e => e.RecruitEmployeeSkillCode);

        builder.Property(e => e.SkillName)
                .IsRequired()
                .HasMaxLength(150);

        builder.HasOne(d => d.RecruitEmployeeNavigation).WithMany(p => p.RecruitEmployeeSkills)
                .HasForeignKey(d => d.RecruitEmployeeCode)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK_Rec_RecruitEmployeeSkill_Rec_RecruitEmployee");

        // With ClientSetNull, deleting a skill level leaves the skill rows in place, and the
        // database foreign key blocks the delete while any of them still points to it.
        builder.HasOne(d => d.Rec_SkillLevel).WithMany(p => p.RecruitEmployeeSkills)
                .HasForeignKey(d => d.SkillLevelCode)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK_Rec_RecruitEmployeeSkill_Rec_SkillLevel");
    }
}
