/*
 * Maps the HowToMeasure entity to the Trgt_HowToMeasures table in the Appraisal schema for Entity
 * Framework Core, keyed by HowToMeasureCode.
 */
using SharedKernel.PMS;
using Microsoft.EntityFrameworkCore;
using DAL.PMS.Entities;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace DAL.PMS.DbConfiguration
{
    public class HowToMeasureConfig : IEntityTypeConfiguration<HowToMeasure>
    {
        public void Configure(EntityTypeBuilder<HowToMeasure> builder)
        {
            builder.ToTable("Trgt_HowToMeasures", "Appraisal");

            builder.HasKey(e => e.HowToMeasureCode);
            // Both names are mandatory, and their length caps come from the shared
            // PropertiesLengthFields constants, which the other configurations in this folder also
            // use.
            builder.Property(c => c.Name).IsRequired().HasMaxLength(PropertiesLengthFields.NameMaxLength);
            builder.Property(c => c.Arabic_Name).IsRequired().HasMaxLength(PropertiesLengthFields.Arabic_NameMaxLength);
        }
    }
}
