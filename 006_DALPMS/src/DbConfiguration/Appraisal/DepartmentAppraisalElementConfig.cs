/*
 * Maps appraisal elements assigned to departments, keyed by DepartmentAppraisalElementCode, to a
 * table in the appraisal schema. A row needs a department code, may carry section and position
 * codes with length limits, links to an appraisal category, and holds Hijri creation and
 * modification dates.
 */
using DAL.PMS.Entities.Appraisal;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using SharedKernel.PMS;

namespace DAL.PMS.DbConfiguration.Appraisal
{
    public class DepartmentAppraisalElementConfig : IEntityTypeConfiguration<DepartmentAppraisalElement>
    {
        public void Configure(EntityTypeBuilder<DepartmentAppraisalElement> builder)
        {
            builder.ToTable("DepartmentAppraisalElement", DatabaseSettingsFields.AppraisalSchema);
            builder.HasKey(b => b.DepartmentAppraisalElementCode);

            builder.Property(b => b.DepartmentCode)
                   .IsRequired()
                   .HasMaxLength(PropertiesLengthFields._20_);

            // SectionCode and PositionCode get no IsRequired call, so whether they accept null
            // follows their property types. PositionCode uses the _30_ length constant rather than
            // _20_.
            builder.Property(b => b.SectionCode)
                   .HasMaxLength(PropertiesLengthFields._20_);

            builder.Property(b => b.PositionCode)
                   .HasMaxLength(PropertiesLengthFields._30_);

           

            // AppraisalCategoryCode is not marked required here, so the category relationship is
            // optional or required according to that property's nullability.
            builder.HasOne(r => r.AppraisalCategory)
                .WithMany(r => r.DepartmentAppraisalElements)
                .HasForeignKey(f => f.AppraisalCategoryCode);

            builder.Property(b => b.CreationDateHijri)
                   .IsRequired()
                   .HasMaxLength(PropertiesLengthFields._10_);

            // The modification date accepts null, while the creation date must be present on every
            // row.
            builder.Property(b => b.ModificationDateHijri)
                  .IsRequired(false)
                  .HasMaxLength(PropertiesLengthFields._10_);

           

        }
    }
}
