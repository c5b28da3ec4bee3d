/*
 * Maps MeasureSettingSection to Trgt_MeasureSettingSections in the Appraisal schema. Each row ties
 * one section code to a MeasureSetting.
 */
using SharedKernel.PMS;
using Microsoft.EntityFrameworkCore;
using DAL.PMS.Entities;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace DAL.PMS.DbConfiguration
{
    public class MeasureSettingSectionConfig : IEntityTypeConfiguration<MeasureSettingSection>
    {
        public void Configure(EntityTypeBuilder<MeasureSettingSection> builder)
        {
            builder.ToTable("Trgt_MeasureSettingSections", "Appraisal");

            builder.HasKey(e => e.MeasureSettingSectionCode);
            builder.Property(c => c.SectionCode).IsRequired().HasMaxLength(PropertiesLengthFields._200_);
            // Restrict blocks deleting a MeasureSetting that still has section rows and does not
            // delete those rows in cascade.
            builder.HasOne(d => d.MeasureSetting).WithMany(r => r.MeasureSettingSections).HasForeignKey(d => d.MeasureSettingCode).OnDelete(DeleteBehavior.Restrict);
        }
    }
}
