/*
 * Maps AppraisalElement, the row that the employee, level, position, section and category link
 * tables point to, in the appraisal schema. It sets name and description lengths from
 * PropertiesLengthFields._500_, Hijri date strings of _10_ length, four flags defaulting to false,
 * and an optional group.
 */
using DAL.PMS.Entities.Appraisal;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using SharedKernel.PMS;

namespace DAL.PMS.DbConfiguration.Appraisal;

public class AppraisalElementConfig : IEntityTypeConfiguration<AppraisalElement>
{
    public void Configure(EntityTypeBuilder<AppraisalElement> builder)
    {
        builder.ToTable(nameof(AppraisalElement), DatabaseSettingsFields.AppraisalSchema)
                .HasKey(b => b.AppraisalElementCode);

        builder.Property(b => b.Arabic_Name)
            .IsRequired()
            .HasMaxLength(PropertiesLengthFields._500_);

        builder.Property(b => b.Name)
            .IsRequired()
            .HasMaxLength(PropertiesLengthFields._500_);

        builder.Property(b => b.CreationDateHijri)
            .IsRequired()
            .HasMaxLength(PropertiesLengthFields._10_);

        builder.Property(b => b.ModificationDateHijri)
            .IsRequired(false)
            .HasMaxLength(PropertiesLengthFields._10_);

        // AppraisalElementGroupCode is optional, so an element can exist without a group, and with
        // Restrict below a group cannot be deleted while elements still reference it.
        builder.Property(b => b.AppraisalElementGroupCode)
            .IsRequired(false);

        builder.Property(b => b.DescriptionAr)
            .IsRequired(false)
            .HasMaxLength(PropertiesLengthFields._500_);

        builder.Property(b => b.DescriptionEn)
            .IsRequired(false)
            .HasMaxLength(PropertiesLengthFields._500_);

        // For these bool flags, EF leaves false out of the insert and lets the database default
        // fill it, which also gives false.
        builder.Property(b => b.DependOnEmployee)
            .IsRequired()
            .HasDefaultValue(false);

        builder.Property(b => b.ElementDescriptionByLevel)
            .IsRequired()
            .HasDefaultValue(false);


        builder.Property(b => b.ForAllCompany)
            .IsRequired()
            .HasDefaultValue(false);

        builder.Property(b => b.IsClosed)
            .IsRequired()
            .HasDefaultValue(false);

        builder.HasOne(r => r.AppraisalElementGroup)
            .WithMany(r => r.AppraisalElements)
            .HasForeignKey(f => f.AppraisalElementGroupCode)
            .OnDelete(DeleteBehavior.Restrict);
    }
}
