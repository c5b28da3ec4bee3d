/*
 * Maps education records to dbo.Rec_RecruitEmployeeEducation and ties each one to four principals:
 * country, education status, grade and recruit employee. Every link here uses ClientSetNull, so no
 * principal deletion cascades in the database.
 */
using DAL.Recruitment.Entities;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace DAL.Recruitment.DbConfiguration;

public class RecruitEmployeeEducationConfig : IEntityTypeConfiguration<RecruitEmployeeEducation>
{
    public void Configure(EntityTypeBuilder<RecruitEmployeeEducation> builder)
    {
        builder.ToTable("Rec_RecruitEmployeeEducation", "dbo");

        builder.HasKey(c => c.RecruitEmployeeEducationCode);

        // HasConstraintName sets the foreign key name EF uses in migrations in place of the one it
        // would generate.
        builder.HasOne(d => d.CountryNavigation).WithMany(p => p.RecruitEmployeeEducations)
                .HasForeignKey(d => d.CountryCode)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK_Rec_RecruitEmployeeEducation_Country");

        builder.HasOne(d => d.EducationStatusNavigation).WithMany(p => p.RecruitEmployeeEducations)
                .HasForeignKey(d => d.EducationStatusCode)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK_Rec_RecruitEmployeeEducation_EducationStatus");

        builder.HasOne(d => d.GradeNavigation).WithMany(p => p.RecruitEmployeeEducations)
                .HasForeignKey(d => d.GradeCode)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK_Rec_RecruitEmployeeEducation_Grade");

        // With ClientSetNull, removing a recruit employee while its educations are tracked sets
        // their RecruitEmployeeCode to null before saving; if that key cannot hold null,
        // SaveChanges fails instead.
        builder.HasOne(d => d.RecruitEmployeeNavigation).WithMany(p => p.RecruitEmployeeEducations)
                .HasForeignKey(d => d.RecruitEmployeeCode)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK_Rec_RecruitEmployeeEducation_Rec_RecruitEmployee");
    }
}
