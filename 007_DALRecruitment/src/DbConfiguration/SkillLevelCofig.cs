/*
 * Maps skill levels onto dbo.Rec_SkillLevel with English and Arabic names, each NOT NULL and at
 * most 100 characters. This class configures no relationships.
 */
using DAL.Recruitment.Entities;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace DAL.Recruitment.DbConfiguration;

public class SkillLevelCofig : IEntityTypeConfiguration<SkillLevel>
{
    public void Configure(EntityTypeBuilder<SkillLevel> builder)
    {
        builder.ToTable("Rec_SkillLevel", "dbo");

        builder.HasKey(c => c.SkillLevelCode);

        builder.Property(c => c.Name)
            .IsRequired()
            .HasMaxLength(100);

        builder.Property(c => c.Arabic_Name)
         .IsRequired()
         .HasMaxLength(100);
    }
}
