/*
 * Maps AppraisalElementGroup with required names and an owned Audit value holding the creator and
 * timestamps. The group's elements are configured from the element side.
 */
using DAL.PMS.Entities.Appraisal;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using SharedKernel.Global;
using SharedKernel.PMS;

namespace DAL.PMS.DbConfiguration.Appraisal;

public class AppraisalElementGroupConfig : IEntityTypeConfiguration<AppraisalElementGroup>
{
    public void Configure(EntityTypeBuilder<AppraisalElementGroup> builder)
    {
        builder.ToTable(nameof(AppraisalElementGroup), DatabaseSettingsFields.AppraisalSchema)
                .HasKey(b => b.AppraisalElementGroupCode);

        builder.Property(b => b.Arabic_Name)
            .IsRequired()
            .HasMaxLength(PropertiesLengthFields.Arabic_NameMaxLength);

        builder.Property(b => b.Name)
            .IsRequired()
            .HasMaxLength(PropertiesLengthFields.NameMaxLength);

        // OwnsOne returns the builder for the same owned Audit type on each call, so the repeated
        // calls below add settings to one mapping. By default, its columns are stored in this
        // group's table.
        builder.OwnsOne(b => b.Audit);

        builder.OwnsOne(b => b.Audit)
            .Property(b => b.CreatedBy)
            .IsRequired();

        builder.OwnsOne(b => b.Audit)
            .Property(b => b.CreationDate)
            .IsRequired()
            .HasColumnType(PropertiesDataTypeSQL.DataTypeDateTime);

        builder.OwnsOne(b => b.Audit)
            .Property(b => b.ModificationDate)
            .IsRequired(false)
            .HasColumnType(PropertiesDataTypeSQL.DataTypeDateTime);

    }
}
