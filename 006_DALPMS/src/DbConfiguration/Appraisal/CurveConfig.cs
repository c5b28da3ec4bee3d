/*
 * Maps curves to a table in the appraisal schema, keyed by CurveCode, with two required names and
 * required creation audit fields. Curvedlevel rows point to a curve through CurveCode, and the
 * incentive and increase calculation tables also store a CurveCode.
 */
using DAL.PMS.Entities.Appraisal;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using SharedKernel.PMS;

namespace DAL.PMS.DbConfiguration.Appraisal
{
    public class CurveConfig : IEntityTypeConfiguration<Curve>
    {
        public void Configure(EntityTypeBuilder<Curve> builder)
        {
            builder.ToTable("Curve", DatabaseSettingsFields.AppraisalSchema);
            builder.HasKey(b => b.CurveCode);

            builder.Property(b => b.CurveCode)
                   .IsRequired();

            builder.Property(b => b.Arabic_Name)
                   .IsRequired()
                   .HasMaxLength(PropertiesLengthFields.Arabic_NameMaxLength);

            builder.Property(b => b.Name)
                   .IsRequired()
                   .HasMaxLength(PropertiesLengthFields.NameMaxLength);

            // CreationDate and CreatedBy must be set before a curve row is saved. No modification
            // fields are configured here.
            builder.Property(p => p.CreationDate)
                   .IsRequired();

            builder.Property(p => p.CreatedBy)
                   .IsRequired();

        }
    }
}
