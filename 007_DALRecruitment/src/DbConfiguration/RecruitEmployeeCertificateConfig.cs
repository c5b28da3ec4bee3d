/*
 * Maps RecruitEmployeeCertificate to dbo.Rec_RecruitEmployeeCertificate, keyed by
 * RecruitEmployeeCertificateCode. Each certificate belongs to one RecruitEmployee and records a
 * name, a start date, a TillNow flag and an optional file path.
 */
using DAL.Recruitment.Entities;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace DAL.Recruitment.DbConfiguration
{
    /// <summary>
    /// Database table configuration for the RecruitEmployeeCertificate entity.
    /// </summary>
    public class RecruitEmployeeCertificateConfig : IEntityTypeConfiguration<RecruitEmployeeCertificate>
    {
        public void Configure(EntityTypeBuilder<RecruitEmployeeCertificate> builder)
        {
            builder.HasKey(e => e.RecruitEmployeeCertificateCode);

            builder.ToTable("Rec_RecruitEmployeeCertificate", "dbo");

            // The name is mandatory and limited to 150 characters.
            builder.Property(e => e.CertificateName)
                .IsRequired()
                .HasMaxLength(150);

            // FromDate and TillNow must always be present, whereas CertificateFilePath may be
            // null.
            builder.Property(e => e.FromDate).IsRequired();

            builder.Property(e => e.TillNow)
                .IsRequired();

            // Paths longer than 150 characters are rejected by the database.
            builder.Property(e => e.CertificateFilePath)
                .HasMaxLength(150);


            // Certificates fill RecruitEmployee.RecruitEmployeeCertificate. Deleting an employee
            // does not cascade to them in the database.
            builder.HasOne(d => d.RecruitEmployeeNavigation)
                .WithMany(p => p.RecruitEmployeeCertificate)
                .HasForeignKey(d => d.RecruitEmployeeCode)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK_Rec_RecruitEmployeeCertificate_Rec_RecruitEmployee");
        }
    }
}
