/*
 * Maps work experience entries to dbo.Rec_RecruitEmployeeExperiance with length limits on the text
 * columns, datetime dates and links to company domain, company size, recruit employee and
 * position. The company size and position links set no OnDelete, so they follow EF's default
 * delete behavior.
 */
using DAL.Recruitment.Entities;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace DAL.Recruitment.DbConfiguration;

public class RecruitEmployeeExperianceConfig : IEntityTypeConfiguration<RecruitEmployeeExperiance>
{
    public void Configure(EntityTypeBuilder<RecruitEmployeeExperiance> builder)
    {
        builder.ToTable("Rec_RecruitEmployeeExperiance", "dbo");

        builder.HasKey(e => e.RecruitEmployeeExperianceCode);

        builder.Property(e => e.CompanyName)
                .IsRequired()
                .HasMaxLength(150);

        // The datetime type is SQL Server's older one, so dates before 1753 are rejected and times
        // round to about 3 milliseconds.
        builder.Property(e => e.FromDate)
                .HasColumnType("datetime");

        builder.Property(e => e.JobDescription)
                .HasMaxLength(500);

        builder.Property(e => e.JobName)
                .HasMaxLength(150);

        builder.Property(e => e.PositionCode)
                .HasMaxLength(30);

        builder.Property(e => e.ToDate)
                .HasColumnType("datetime");

        builder.Property(e => e.Area)
                .HasMaxLength(150);

        // Since false is both the CLR default and the column default, EF leaves the value out of
        // an insert when it is false and the database stores the same false.
        builder.Property(e => e.IsHotel)
                .IsRequired()
                .HasDefaultValue(false);

        // Makes the column nullable; EF accepts this only if the property's type can hold null.
        builder.Property(e => e.RecruitJobCode)
            .IsRequired(false);

        builder.HasOne(d => d.CompanyDomainCodeNavigation).WithMany(p => p.RecruitEmployeeExperiances)
                .HasForeignKey(d => d.CompanyDomainCode)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK_Rec_RecruitEmployeeExperiance_Rec_CompanyDomain");

        // Without OnDelete, EF cascades if CompanySizeCode is required and uses ClientSetNull if
        // it is optional.
        builder.HasOne(d => d.CompanySizeCodeNavigation).WithMany(p => p.RecruitEmployeeExperiances)
                .HasForeignKey(d => d.CompanySizeCode)
                .HasConstraintName("FK_Rec_RecruitEmployeeExperiance_Rec_CompanySize");

        builder.HasOne(d => d.RecruitEmployeeCodeNavigation).WithMany(p => p.RecruitEmployeeExperiances)
                .HasForeignKey(d => d.RecruitEmployeeCode)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK_Rec_RecruitEmployeeExperiance_Rec_RecruitEmployee");

        builder.HasOne(d => d.PositionCodeNavigation).WithMany(p => p.RecruitEmployeeExperiances)
                .HasForeignKey(d => d.PositionCode)
                .HasConstraintName("FK_Rec_RecruitEmployeeExperiance_Positions");
    }
}
