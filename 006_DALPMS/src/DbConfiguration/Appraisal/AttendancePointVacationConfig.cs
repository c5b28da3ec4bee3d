/*
 * Maps vacation attendance-point rows to a table in the appraisal schema, keyed by
 * AttendancePointVacationCode.
 */
using DAL.PMS.Entities.Appraisal;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using SharedKernel.PMS;

namespace DAL.PMS.DbConfiguration.Appraisal
{
    public class AttendancePointVacationConfig : IEntityTypeConfiguration<AttendancePointVacation>
    {
        public void Configure(EntityTypeBuilder<AttendancePointVacation> builder)
        {
            builder.ToTable("AttendancePointVacation", DatabaseSettingsFields.AppraisalSchema);
            builder.HasKey(b => b.AttendancePointVacationCode);

            builder.Property(b => b.AttendancePointSetupCode)
                   .IsRequired();

            // Each row belongs to exactly one setup through the required setup code. The setup
            // sees its vacation rows through AttendancePointVacations.
            builder.HasOne(r => r.AttendancePointSetup)
                   .WithMany(r => r.AttendancePointVacations)
                   .HasForeignKey(f => f.AttendancePointSetupCode);
           
        }
    }
}
