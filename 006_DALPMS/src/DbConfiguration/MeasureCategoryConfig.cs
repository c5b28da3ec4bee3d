/*
 * Maps MeasureCategory to the Trgt_MeasureCategories table in the Appraisal schema. It is keyed by
 * MeasureCategoryCode, requires bilingual names and an entry date window, and stores an owned
 * Audit value in the same table. MeasureSettingConfig links settings to these categories with a
 * restricted delete.
 */
using SharedKernel.Global;
using SharedKernel.PMS;
using Microsoft.EntityFrameworkCore;
using DAL.PMS.Entities;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace DAL.PMS.DbConfiguration
{
    public class MeasureCategoryConfig : IEntityTypeConfiguration<MeasureCategory>
    {
        public void Configure(EntityTypeBuilder<MeasureCategory> builder)
        {
            builder.ToTable("Trgt_MeasureCategories", "Appraisal");

            builder.HasKey(e => e.MeasureCategoryCode);
            builder.Property(c => c.Name).IsRequired().HasMaxLength(PropertiesLengthFields.NameMaxLength);
            builder.Property(c => c.Arabic_Name).IsRequired().HasMaxLength(PropertiesLengthFields.Arabic_NameMaxLength);
            // Both entry dates use the SQL date type, so only the calendar day is kept and any
            // time-of-day part is lost when saved.
            builder.Property(c => c.EntryStartDate).HasColumnType("date").IsRequired();
            builder.Property(c => c.EntryEndDate).HasColumnType("date").IsRequired();

            // the entity have audit property
            builder.OwnsOne(b => b.Audit);
            // Each repeated OwnsOne call reaches the same owned Audit type, so these lines add
            // settings to it rather than declaring new owned types.
            builder.OwnsOne(b => b.Audit).Property(b => b.CreatedBy).IsRequired();
            builder.OwnsOne(b => b.Audit).Property(b => b.CreationDate).HasColumnType(PropertiesDataTypeSQL.DataTypeDateTime).IsRequired();
            // ModificationDate accepts NULL, unlike CreationDate, so a row can be saved before any
            // modification is recorded.
            builder.OwnsOne(b => b.Audit).Property(b => b.ModificationDate).HasColumnType(PropertiesDataTypeSQL.DataTypeDateTime).IsRequired(false);
        }
    }
}
