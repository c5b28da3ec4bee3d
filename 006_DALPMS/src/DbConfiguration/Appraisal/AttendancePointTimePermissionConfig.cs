/*
 * Maps time-permission attendance-point rows to the appraisal schema. Each row pairs a required
 * TimePermissionCode with the required code of the setup it belongs to.
 */
using DAL.PMS.Entities.Appraisal;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using SharedKernel.PMS;

namespace DAL.PMS.DbConfiguration.Appraisal
{
    public class AttendancePointTimePermissionConfig : IEntityTypeConfiguration<AttendancePointTimePermission>
    {
        public void Configure(EntityTypeBuilder<AttendancePointTimePermission> builder)
        {
            builder.ToTable("AttendancePointTimePermission", DatabaseSettingsFields.AppraisalSchema);
            builder.HasKey(b => b.AttendancePointTimePermissionCode);

            builder.Property(b => b.TimePermissionCode)
                   .IsRequired();

            builder.Property(b => b.AttendancePointSetupCode)
                   .IsRequired();

            // The setup code is the foreign key to AttendancePointSetup, whose
            // AttendancePointTimePermissions collection holds these rows.
            builder.HasOne(r => r.AttendancePointSetup)
                   .WithMany(r => r.AttendancePointTimePermissions)
                   .HasForeignKey(f => f.AttendancePointSetupCode);
           
        }
    }
}
