/*
 * Maps the attendance point setup, the parent row that the missing-fingerprint, penalty,
 * short-and-late, time-permission and vacation configurations all point to by
 * AttendancePointSetupCode. It sets the table and key, requires both names and the active flag,
 * and bounds text lengths with PropertiesLengthFields constants.
 */
using DAL.PMS.Entities.Appraisal;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using SharedKernel.PMS;

namespace DAL.PMS.DbConfiguration.Appraisal
{
    public class AttendancePointSetupConfig : IEntityTypeConfiguration<AttendancePointSetup>
    {
        public void Configure(EntityTypeBuilder<AttendancePointSetup> builder)
        {
            builder.ToTable("AttendancePointSetup", DatabaseSettingsFields.AppraisalSchema);
            builder.HasKey(b => b.AttendancePointSetupCode);

            builder.Property(b => b.AttendancePointSetupCode)
                   .IsRequired();

            // Both names must be present. The same length constants also size the name columns of
            // CalculationMethod, CategoryType and Curve.
            builder.Property(b => b.Arabic_Name)
                   .IsRequired()
                   .HasMaxLength(PropertiesLengthFields.Arabic_NameMaxLength);

            builder.Property(b => b.Name)
                   .IsRequired()
                   .HasMaxLength(PropertiesLengthFields.NameMaxLength);

           

            builder.Property(p => p.IsActive)
                   .IsRequired();

            builder.Property(b => b.CreationDateHijri)
                   .IsRequired()
                   .HasMaxLength(PropertiesLengthFields._10_);

            // Unlike the creation date, the modification date column accepts null, so a row can be
            // inserted before it has ever been modified.
            builder.Property(b => b.ModificationDateHijri)
                  .IsRequired(false)
                  .HasMaxLength(PropertiesLengthFields._10_);

        }
    }
}
