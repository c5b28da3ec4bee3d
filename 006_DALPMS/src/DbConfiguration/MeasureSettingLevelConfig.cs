/*
 * Maps MeasureSettingLevel to Trgt_MeasureSettingLevels in the Appraisal schema. Each row ties one
 * level code to a MeasureSetting.
 */
using SharedKernel.PMS;
using Microsoft.EntityFrameworkCore;
using DAL.PMS.Entities;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace DAL.PMS.DbConfiguration
{
    public class MeasureSettingLevelConfig : IEntityTypeConfiguration<MeasureSettingLevel>
    {
        public void Configure(EntityTypeBuilder<MeasureSettingLevel> builder)
        {
            builder.ToTable("Trgt_MeasureSettingLevels", "Appraisal");

            builder.HasKey(e => e.MeasureSettingLevelCode);
            // Unlike the department, division, position and section codes, LevelCode has no length
            // cap set here.
            builder.Property(c => c.LevelCode).IsRequired();
            // Restrict blocks deleting a MeasureSetting that still has level rows.
            builder.HasOne(d => d.MeasureSetting).WithMany(r => r.MeasureSettingLevels).HasForeignKey(d => d.MeasureSettingCode).OnDelete(DeleteBehavior.Restrict);
        }
    }
}
