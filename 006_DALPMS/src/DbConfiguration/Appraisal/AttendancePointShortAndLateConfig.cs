/*
 * Maps short-and-late attendance-point rows, each holding a MinuteFrom and a MinuteTo bound, to a
 * table in the appraisal schema and links them to their parent setup.
 */
using DAL.PMS.Entities.Appraisal;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using SharedKernel.PMS;

namespace DAL.PMS.DbConfiguration.Appraisal
{
    public class AttendancePointShortAndLateConfig : IEntityTypeConfiguration<AttendancePointShortAndLate>
    {
        public void Configure(EntityTypeBuilder<AttendancePointShortAndLate> builder)
        {
            builder.ToTable("AttendancePointShortAndLate", DatabaseSettingsFields.AppraisalSchema);
            builder.HasKey(b => b.AttendancePointShortAndLateCode);

            // Both minute bounds are required, so a row always defines both ends of its range.
            builder.Property(b => b.MinuteFrom)
                   .IsRequired();

            builder.Property(b => b.MinuteTo)
                   .IsRequired();

            builder.Property(b => b.AttendancePointSetupCode)
                   .IsRequired();

            // The setup lists these rows through its AttendancePointShortAndLate navigation,
            // joined on the required setup code.
            builder.HasOne(r => r.AttendancePointSetup)
                   .WithMany(r => r.AttendancePointShortAndLate)
                   .HasForeignKey(f => f.AttendancePointSetupCode);
           
        }
    }
}
