/*
 * Maps MeasureSetting to Trgt_MeasureSettings in the Appraisal schema, keyed by
 * MeasureSettingCode. It holds bilingual names and descriptions, optional default values and an
 * owned Audit value. Each setting belongs to a MeasureType and a MeasureCategory. It is the
 * principal in the restricted relationships that the assignation, department, division, level,
 * position and section configurations declare.
 */
using SharedKernel.Global;
using SharedKernel.PMS;
using Microsoft.EntityFrameworkCore;
using DAL.PMS.Entities;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace DAL.PMS.DbConfiguration
{
    public class MeasureSettingConfig : IEntityTypeConfiguration<MeasureSetting>
    {
        public void Configure(EntityTypeBuilder<MeasureSetting> builder)
        {
            builder.ToTable("Trgt_MeasureSettings", "Appraisal");

            builder.HasKey(e => e.MeasureSettingCode);
            builder.Property(c => c.Name).IsRequired().HasMaxLength(PropertiesLengthFields.NameMaxLength);
            builder.Property(c => c.Arabic_Name).IsRequired().HasMaxLength(PropertiesLengthFields.Arabic_NameMaxLength);
            // Both descriptions are required and capped at PropertiesLengthFields._500_, a
            // separate limit from the one used for names.
            builder.Property(c => c.DescriptionEn).IsRequired().HasMaxLength(PropertiesLengthFields._500_);
            builder.Property(c => c.DescriptionAr).IsRequired().HasMaxLength(PropertiesLengthFields._500_);
            // The database default is false, so an insert that leaves the flag unset stores false.
            builder.Property(c => c.IsSpecificEmployees).IsRequired().HasDefaultValue(false);
            // The four default values are optional and capped at PropertiesLengthFields._50_. They
            // are separate from the typed numeric and date columns on assignations.
            builder.Property(c => c.DefaultTargetValue).IsRequired(false).HasMaxLength(PropertiesLengthFields._50_);
            builder.Property(c => c.DefaultLowerValue).IsRequired(false).HasMaxLength(PropertiesLengthFields._50_);
            builder.Property(c => c.DefaultUpperValue).IsRequired(false).HasMaxLength(PropertiesLengthFields._50_);
            builder.Property(c => c.DefaultContributionRate).IsRequired(false).HasMaxLength(PropertiesLengthFields._50_);

            // the entity have audit property
            builder.OwnsOne(b => b.Audit);
            // Repeated OwnsOne calls reach the same owned Audit type, and CreationDate and
            // ModificationDate share the datetime SQL type.
            builder.OwnsOne(b => b.Audit).Property(b => b.CreatedBy).IsRequired();
            builder.OwnsOne(b => b.Audit).Property(b => b.CreationDate).HasColumnType(PropertiesDataTypeSQL.DataTypeDateTime).IsRequired();
            builder.OwnsOne(b => b.Audit).Property(b => b.ModificationDate).HasColumnType(PropertiesDataTypeSQL.DataTypeDateTime).IsRequired(false);

            // With Restrict on both relationships, a MeasureType or MeasureCategory cannot be
            // deleted while any setting still references it.
            builder.HasOne(d => d.MeasureType).WithMany(r => r.MeasureSettings).HasForeignKey(d => d.MeasureTypeCode).OnDelete(DeleteBehavior.Restrict);
            builder.HasOne(d => d.MeasureCategory).WithMany(r => r.MeasureSettings).HasForeignKey(d => d.MeasureCategoryCode).OnDelete(DeleteBehavior.Restrict);
        }
    }
}
