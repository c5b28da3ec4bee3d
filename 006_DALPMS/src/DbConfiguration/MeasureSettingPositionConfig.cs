/*
 * Maps MeasureSettingPosition to Trgt_MeasureSettingPositions in the Appraisal schema. Each row
 * ties one position code to a MeasureSetting.
 */
using SharedKernel.PMS;
using Microsoft.EntityFrameworkCore;
using DAL.PMS.Entities;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace DAL.PMS.DbConfiguration
{
    public class MeasureSettingPositionConfig : IEntityTypeConfiguration<MeasureSettingPosition>
    {
        public void Configure(EntityTypeBuilder<MeasureSettingPosition> builder)
        {
            builder.ToTable("Trgt_MeasureSettingPositions", "Appraisal");

            builder.HasKey(e => e.MeasureSettingPositionCode);
            builder.Property(c => c.PositionCode).IsRequired().HasMaxLength(PropertiesLengthFields._200_);
            // Restrict blocks deleting a MeasureSetting that still has position rows and does not
            // delete those rows in cascade.
            builder.HasOne(d => d.MeasureSetting).WithMany(r => r.MeasureSettingPositions).HasForeignKey(d => d.MeasureSettingCode).OnDelete(DeleteBehavior.Restrict);
        }
    }
}
