/*
 * Maps MeasureSettingDepartment to Trgt_MeasureSettingDepartments in the Appraisal schema. Each
 * row ties one department code to a MeasureSetting.
 */
using SharedKernel.PMS;
using Microsoft.EntityFrameworkCore;
using DAL.PMS.Entities;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace DAL.PMS.DbConfiguration
{
    public class MeasureSettingDepartmentConfig : IEntityTypeConfiguration<MeasureSettingDepartment>
    {
        public void Configure(EntityTypeBuilder<MeasureSettingDepartment> builder)
        {
            builder.ToTable("Trgt_MeasureSettingDepartments", "Appraisal");

            builder.HasKey(e => e.MeasureSettingDepartmentCode);
            builder.Property(c => c.DepartmentCode).IsRequired().HasMaxLength(PropertiesLengthFields._200_);
            // Restrict blocks deleting a MeasureSetting that still has department rows and does
            // not delete those rows in cascade.
            builder.HasOne(d => d.MeasureSetting).WithMany(r => r.MeasureSettingDepartments).HasForeignKey(d => d.MeasureSettingCode).OnDelete(DeleteBehavior.Restrict);
        }
    }
}
