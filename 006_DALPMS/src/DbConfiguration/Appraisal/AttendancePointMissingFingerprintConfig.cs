/*
 * Maps missing-fingerprint attendance-point rows to their own table in the appraisal schema and
 * ties each row to one attendance point setup, which lists them through its
 * AttendancePointMissingFingerprints collection.
 */
using DAL.PMS.Entities.Appraisal;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using SharedKernel.PMS;

namespace DAL.PMS.DbConfiguration.Appraisal
{
    public class AttendancePointMissingFingerprintConfig : IEntityTypeConfiguration<AttendancePointMissingFingerprint>
    {
        public void Configure(EntityTypeBuilder<AttendancePointMissingFingerprint> builder)
        {
            builder.ToTable("AttendancePointMissingFingerprint", DatabaseSettingsFields.AppraisalSchema);
            builder.HasKey(b => b.AttendancePointMissingFingerprintCode);

            builder.Property(b => b.MissingFingerprintCode)
                   .IsRequired();

            builder.Property(b => b.AttendancePointSetupCode)
                   .IsRequired();

            // MissingFingerprintCode and the setup code are both required, so every row carries a
            // reference to an existing setup row.
            builder.HasOne(r => r.AttendancePointSetup)
                   .WithMany(r => r.AttendancePointMissingFingerprints)
                   .HasForeignKey(f => f.AttendancePointSetupCode);
           
        }
    }
}
