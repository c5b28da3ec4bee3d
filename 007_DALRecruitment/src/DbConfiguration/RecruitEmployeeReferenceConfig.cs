/*
 * Maps references given by a recruit employee to dbo.Rec_RecruitEmployeeReference: a required name
 * of up to 150 characters, a required phone number of up to 20, an optional job description and
 * email, and a link to the recruit employee.
 */
using DAL.Recruitment.Entities;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace DAL.Recruitment.DbConfiguration;

public class RecruitEmployeeReferenceConfig : IEntityTypeConfiguration<RecruitEmployeeReference>
{
    public void Configure(EntityTypeBuilder<RecruitEmployeeReference> builder)
    {
        builder.ToTable("Rec_RecruitEmployeeReference", "dbo");
        
        builder.HasKey(e => e.RecruitEmployeeReferenceCode);

        builder.Property(e => e.ReferenceName)
                .IsRequired()
                .HasMaxLength(150);

        // EF does not check these lengths itself, so a longer phone number fails only when the
        // database runs the insert.
        builder.Property(e => e.PhoneNumber)
                .IsRequired()
                .HasMaxLength(20);

        builder.Property(e => e.JobDescription)
                .HasMaxLength(150);

        builder.Property(e => e.Email)
                .HasMaxLength(250);

        builder.HasOne(d => d.RecruitEmployeeNavigation).WithMany(p => p.RecruitEmployeeReferences)
                .HasForeignKey(d => d.RecruitEmployeeCode)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK_Rec_RecruitEmployeeReference_Rec_RecruitEmployee");
    }
}
