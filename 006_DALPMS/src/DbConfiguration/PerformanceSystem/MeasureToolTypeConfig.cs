/*
 * Maps MeasureToolType to the MeasureToolTypes table in the PMS schema, keyed by MeasureTypeCode,
 * with required English and Arabic names capped by shared length constants; MeasureToolConfig
 * links each MeasureTool back to a row here.
 */
using DAL.PMS.Entities.PerformanceSystem;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using SharedKernel.PMS;

namespace DAL.PMS.DbConfiguration.PerformanceSystem
{
   public class MeasureToolTypeConfig:IEntityTypeConfiguration<MeasureToolType>
    {
        public void Configure(EntityTypeBuilder<MeasureToolType> builder)
        {
            builder.ToTable("MeasureToolTypes", "PMS");

            // Primary Key
            builder.HasKey(e => e.MeasureTypeCode);
            builder.Property(c => c.Name).IsRequired().HasMaxLength(PropertiesLengthFields.NameMaxLength);
            builder.Property(c => c.Arabic_Name).IsRequired().HasMaxLength(PropertiesLengthFields.Arabic_NameMaxLength);

        }
    }
}
