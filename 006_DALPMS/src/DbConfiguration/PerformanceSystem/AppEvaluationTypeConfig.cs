/*
 * Maps the evaluation-type entity to the EvaluationTypes table in the PMS schema for Entity
 * Framework Core, keyed by its code, with required English and Arabic names capped by the shared
 * length constants.
 */
using DAL.PMS.Entities.PerformanceSystem;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using SharedKernel.PMS;

namespace DAL.PMS.DbConfiguration.PerformanceSystem
{
    public class AppEvaluationTypeConfig : IEntityTypeConfiguration<AppEvaluationType>
    {
        public void Configure(EntityTypeBuilder<AppEvaluationType> builder)
        {
            builder.ToTable("EvaluationTypes", "PMS");
            builder.HasKey(e => e.EvaluationTypeCode);
            builder.Property(c => c.Name).IsRequired().HasMaxLength(PropertiesLengthFields.NameMaxLength);
            builder.Property(c => c.Arabic_Name).IsRequired().HasMaxLength(PropertiesLengthFields.Arabic_NameMaxLength);
            // The database default of false means rows inserted without a value for IsActive start
            // out inactive.
            builder.Property(c => c.IsActive).IsRequired().HasDefaultValue(false);
        }
    }
}
