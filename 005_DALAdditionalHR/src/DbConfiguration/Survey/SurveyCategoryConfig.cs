/*
 * Maps survey categories to Survey.SurveyCategory. Required English and Arabic names take their
 * lengths from the shared PropertiesLengthFields constants, and an owned audit block is stored as
 * columns of the same table. No relationship is configured here; answers and question templates
 * reference categories from their own configurations.
 */
using SharedKernel.AdditionalHR;
using SharedKernel.Global;
using SharedKernel.Global.Entities;
using DAL.AdditionalHR.Entities.Survey;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace DAL.AdditionalHR.DbConfiguration.Survey
{
    // This page is responsible in configuring every properties as Key - FK - Navigation properties and Nullable or Not
    public class SurveyCategoryConfig : IEntityTypeConfiguration<SurveyCategory>
    {
        public void Configure(EntityTypeBuilder<SurveyCategory> entity)
        {
            entity.ToTable("SurveyCategory", "Survey");

            entity.HasKey(s => s.SurveyCategoryCode);

            entity.Property(s => s.Name)
                .IsRequired()
                .HasMaxLength(PropertiesLengthFields.NameMaxLength);

            entity.Property(s => s.Arabic_Name)
                .IsRequired()
                .HasMaxLength(PropertiesLengthFields.Arabic_NameMaxLength);

            // Audit has no table or key of its own, and the repeated OwnsOne calls below all
            // refine this one mapping.
            entity.OwnsOne<CreateModify>(b => b.Audit);

            // Marking the owned navigation required makes EF treat Audit as always present, rather
            // than as an optional dependent whose columns may all be null.
            entity.Navigation(e => e.Audit)
                .IsRequired();

            // The explicit column names drop EF's default Audit_ prefix, so the columns read
            // CreatedBy, ModifiedBy, CreationDate and ModificationDate.
            entity.OwnsOne(b => b.Audit)
                .Property(b => b.CreatedBy)
                .IsRequired()
                .HasColumnName("CreatedBy");

            entity.OwnsOne(b => b.Audit)
                .Property(b => b.ModifiedBy)
                .IsRequired(false)
                .HasColumnName("ModifiedBy");

            // Both dates use the shared SQL date-time type from PropertiesDataTypeSQL instead of
            // EF's default mapping for DateTime.
            entity.OwnsOne(b => b.Audit)
                .Property(b => b.CreationDate)
                .IsRequired()
                .HasColumnType(PropertiesDataTypeSQL.DataTypeDateTime)
                .HasColumnName("CreationDate");

            entity.OwnsOne(b => b.Audit)
                .Property(b => b.ModificationDate)
                .IsRequired(false)
                .HasColumnType(PropertiesDataTypeSQL.DataTypeDateTime)
                .HasColumnName("ModificationDate");
        }
    }
}
