/*
 * Maps calculation methods as a lookup table in the appraisal schema, keyed by
 * CalculationMethodCode, with a required Arabic name and a required name.
 */
using DAL.PMS.Entities.Appraisal;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using SharedKernel.PMS;

namespace DAL.PMS.DbConfiguration.Appraisal
{
    public class CalculationMethodConfig : IEntityTypeConfiguration<CalculationMethod>
    {
        public void Configure(EntityTypeBuilder<CalculationMethod> builder)
        {
            builder.ToTable("CalculationMethod", DatabaseSettingsFields.AppraisalSchema);
            builder.HasKey(b => b.CalculationMethodCode);

            builder.Property(b => b.CalculationMethodCode)
                   .IsRequired();

            // The name lengths come from the same PropertiesLengthFields constants that the other
            // lookup mappings use, such as CategoryType and Curve, so those columns match in size.
            builder.Property(b => b.Arabic_Name)
                   .IsRequired()
                   .HasMaxLength(PropertiesLengthFields.Arabic_NameMaxLength);

            builder.Property(b => b.Name)
                   .IsRequired()
                   .HasMaxLength(PropertiesLengthFields.NameMaxLength);

        }
    }
}
