/*
 * Maps online recruit columns onto dbo.Rec_ShowOnlineRecruitColumn. Its key, RecruitColumnCode, is
 * the value the job online column rows reference.
 */
using DAL.Recruitment.Entities;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace DAL.Recruitment.DbConfiguration;

internal class ShowOnlineRecruitColumnConfig : IEntityTypeConfiguration<ShowOnlineRecruitColumn>
{
    public void Configure(EntityTypeBuilder<ShowOnlineRecruitColumn> builder)
    {
        builder.ToTable("Rec_ShowOnlineRecruitColumn", "dbo");

        builder.HasKey(e => e.RecruitColumnCode);
        // Names in both languages are required and may hold up to 500 characters.
        builder.Property(c => c.Name)
               .IsRequired()
               .HasMaxLength(500);
        builder.Property(c => c.Arabic_Name)
               .IsRequired()
               .HasMaxLength(500);

    }
}
