/*
 * Maps MeasureSettingDivision to Trgt_MeasureSettingDivisions in the Appraisal schema. Each row
 * ties one division code to a MeasureSetting.
 */
using SharedKernel.PMS;
using Microsoft.EntityFrameworkCore;
using DAL.PMS.Entities;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace DAL.PMS.DbConfiguration
{
    public class MeasureSettingDivisionConfig : IEntityTypeConfiguration<MeasureSettingDivision>
    {
        public void Configure(EntityTypeBuilder<MeasureSettingDivision> builder)
        {
            builder.ToTable("Trgt_MeasureSettingDivisions", "Appraisal");

            builder.HasKey(e => e.MeasureSettingDivisionCode);
            builder.Property(c => c.DivisionCode).IsRequired().HasMaxLength(PropertiesLengthFields._200_);
            // Restrict blocks deleting a MeasureSetting that still has division rows and does not
            // delete those rows in cascade.
            builder.HasOne(d => d.MeasureSetting).WithMany(r => r.MeasureSettingDivisions).HasForeignKey(d => d.MeasureSettingCode).OnDelete(DeleteBehavior.Restrict);
        }
    }
}
