/*
 * Maps Appraisallevel in the appraisal schema, keyed by AppraisallevelCode. Its name columns are
 * limited by the shared name lengths, and its creation data is required.
 */
using DAL.PMS.Entities.Appraisal;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using SharedKernel.Global;
using SharedKernel.PMS;

namespace DAL.PMS.DbConfiguration.Appraisal;

public class AppraisallevelConfig : IEntityTypeConfiguration<Appraisallevel>
{
    public void Configure(EntityTypeBuilder<Appraisallevel> builder)
    {
        builder.ToTable(nameof(Appraisallevel), DatabaseSettingsFields.AppraisalSchema)
            .HasKey(b => b.AppraisallevelCode);

        builder.Property(b => b.AppraisallevelCode)
            .IsRequired();

        builder.Property(b => b.Arabic_Name)
            .IsRequired()
            .HasMaxLength(PropertiesLengthFields.Arabic_NameMaxLength);

        builder.Property(b => b.Name)
            .IsRequired()
            .HasMaxLength(PropertiesLengthFields.NameMaxLength);

        // CreationDate and CreatedBy are plain columns on this entity rather than an owned Audit
        // like the element group's, and no default is configured here, so each insert must supply
        // them.
        builder.Property(p => p.CreationDate)
        .IsRequired();

        builder.Property(p => p.CreatedBy)
        .IsRequired();
    }
}
