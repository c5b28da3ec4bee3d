/*
 * Maps training courses of a recruit employee to dbo.Rec_RecruitEmployeeTraining, with a required
 * company name, address and dates, an optional certificate file path of up to 250 characters, and
 * a link to the recruit employee.
 */
using DAL.Recruitment.Entities;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace DAL.Recruitment.DbConfiguration;

public class RecruitEmployeeTrainingConfig : IEntityTypeConfiguration<RecruitEmployeeTraining>
{
    public void Configure(EntityTypeBuilder<RecruitEmployeeTraining> builder)
    {
        builder.ToTable("Rec_RecruitEmployeeTraining", "dbo");

        builder.HasKey(e => e.RecruitEmployeeTrainingCode);

        builder.Property(e => e.TrainingCompanyName)
                .IsRequired()
                .HasMaxLength(150);

        builder.Property(e => e.TrainingAddress)
                .IsRequired()
                .HasMaxLength(150);

        // IsRequired makes both date columns NOT NULL even if the entity properties are nullable,
        // so a training without both dates cannot be saved.
        builder.Property(e => e.FromDate)
                .IsRequired();

        builder.Property(e => e.ToDate)
                .IsRequired();

        builder.Property(e => e.CertificateFilePath)
                .HasMaxLength(250);

        builder.HasOne(d => d.RecruitEmployeeNavigation).WithMany(p => p.RecruitEmployeeTrainings)
                .HasForeignKey(d => d.RecruitEmployeeCode)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK_Rec_RecruitEmployeeTraining_Rec_RecruitEmployee");
    }
}
