/*
 * Maps KPICalculationMethod to the KPICalculationMethods table in the PMS schema, keyed by
 * CalculationMethodCode, with required English and Arabic names capped by shared length constants;
 * KPIElementConfig points its CalculationMethodCode foreign key at this table.
 */
using DAL.PMS.Entities.PerformanceSystem;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using SharedKernel.PMS;

namespace DAL.PMS.DbConfiguration.PerformanceSystem
{
  public class KPICalculationMethodConfig:IEntityTypeConfiguration<KPICalculationMethod>
    {
        public void Configure(EntityTypeBuilder<KPICalculationMethod> builder)
        {
            builder.ToTable("KPICalculationMethods", "PMS");

            // Primary Key
            builder.HasKey(e => e.CalculationMethodCode);
            builder.Property(c => c.Name).IsRequired().HasMaxLength(PropertiesLengthFields.NameMaxLength);
            builder.Property(c => c.Arabic_Name).IsRequired().HasMaxLength(PropertiesLengthFields.Arabic_NameMaxLength);


        }
    }
}
