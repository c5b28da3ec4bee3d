/*
 * Maps penalty attendance-point rows to a table in the appraisal schema, keyed by
 * AttendancePointPenaltyCode, and links each row to its parent setup.
 */
using DAL.PMS.Entities.Appraisal;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using SharedKernel.PMS;

namespace DAL.PMS.DbConfiguration.Appraisal
{
    public class AttendancePointPenaltyConfig : IEntityTypeConfiguration<AttendancePointPenalty>
    {
        public void Configure(EntityTypeBuilder<AttendancePointPenalty> builder)
        {
            builder.ToTable("AttendancePointPenalty", DatabaseSettingsFields.AppraisalSchema);
            builder.HasKey(b => b.AttendancePointPenaltyCode);


            builder.Property(b => b.AttendancePointSetupCode)
                   .IsRequired();

            // The required setup code is the foreign key, so a penalty row cannot be saved without
            // pointing to a setup. The setup reaches its penalties through
            // AttendancePointPenalties.
            builder.HasOne(r => r.AttendancePointSetup)
                   .WithMany(r => r.AttendancePointPenalties)
                   .HasForeignKey(f => f.AttendancePointSetupCode);
           
        }
    }
}
