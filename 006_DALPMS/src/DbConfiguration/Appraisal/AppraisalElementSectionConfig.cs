/*
 * Maps AppraisalElementSection in the appraisal schema, linking an appraisal element to a required
 * SectionCode with a ForAllPosition flag.
 */
using DAL.PMS.Entities.Appraisal;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using SharedKernel.PMS;

namespace DAL.PMS.DbConfiguration.Appraisal;

public class AppraisalElementSectionConfig : IEntityTypeConfiguration<AppraisalElementSection>
{
    public void Configure(EntityTypeBuilder<AppraisalElementSection> builder)
    {
        builder.ToTable(nameof(AppraisalElementSection), DatabaseSettingsFields.AppraisalSchema)
                .HasKey(b => b.AppraisalElementSectionCode);

        builder.Property(p => p.SectionCode)
            .IsRequired()
            .HasMaxLength(PropertiesLengthFields._20_);

        // ForAllPosition has a database default of false, so rows inserted with the flag unset
        // store false.
        builder.Property(b => b.ForAllPosition)
            .IsRequired()
            .HasDefaultValue(false);

        // This relationship has no OnDelete, so convention decides whether deleting an element
        // cascades to its sections.
        builder.HasOne(r => r.AppraisalElement)
               .WithMany(r => r.AppraisalElementSections)
               .HasForeignKey(f => f.AppraisalElementCode);
    }
}
