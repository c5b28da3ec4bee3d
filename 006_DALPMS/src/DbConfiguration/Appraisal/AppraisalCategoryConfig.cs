/*
 * Maps the AppraisalCategory entity to its table in the appraisal schema for EF Core. It sets the
 * key, the required and length-limited columns, a database default for ForManagers, and a
 * restricted link to CalculationMethod.
 */
using DAL.PMS.Entities.Appraisal;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using SharedKernel.PMS;

namespace DAL.PMS.DbConfiguration.Appraisal;

public class AppraisalCategoryConfig : IEntityTypeConfiguration<AppraisalCategory>
{
    public void Configure(EntityTypeBuilder<AppraisalCategory> builder)
    {
        // The table name comes from nameof, so renaming the entity class renames the table in the
        // next migration.
        builder.ToTable(nameof(AppraisalCategory), DatabaseSettingsFields.AppraisalSchema)
            .HasKey(b => b.AppraisalCategoryCode);

        builder.Property(b => b.AppraisalCategoryCode)
            .IsRequired();

        builder.Property(b => b.Arabic_Name)
            .IsRequired()
            .HasMaxLength(PropertiesLengthFields.Arabic_NameMaxLength);

        builder.Property(b => b.CategoryNature)
            .IsRequired();

        builder.Property(b => b.ForManagers)
            .IsRequired()
            .HasDefaultValue(false);

        builder.Property(b => b.Name)
            .IsRequired()
            .HasMaxLength(PropertiesLengthFields.NameMaxLength);

        builder.Property(b => b.CreationDateHijri)
            .IsRequired()
            .HasMaxLength(PropertiesLengthFields._10_);

        builder.Property(b => b.ModificationDateHijri)
            .IsRequired(false)
            .HasMaxLength(PropertiesLengthFields._10_);

        // Restrict makes deleting a calculation method fail while any category still references
        // it, instead of deleting those categories.
        builder.HasOne(r => r.CalculationMethod)
            .WithMany(r => r.AppraisalCategories)
            .HasForeignKey(f => f.CalculationMethodCode)
            .OnDelete(DeleteBehavior.Restrict);
    }
}
