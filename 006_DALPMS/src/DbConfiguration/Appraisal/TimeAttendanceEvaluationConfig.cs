/*
 * Maps TimeAttendanceEvaluation to the appraisal schema, keyed by TimeAttendanceEvaluationCode.
 */
using DAL.PMS.Entities.Appraisal;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using SharedKernel.PMS;

#nullable disable
namespace DAL.PMS.DbConfiguration.Appraisal
{
    public class TimeAttendanceEvaluationConfig : IEntityTypeConfiguration<TimeAttendanceEvaluation>
    {
        public void Configure(EntityTypeBuilder<TimeAttendanceEvaluation> builder)
        {
            builder.ToTable("TimeAttendanceEvaluation", DatabaseSettingsFields.AppraisalSchema);


            builder.HasKey(b => b.TimeAttendanceEvaluationCode);


            // The evaluation type and period codes are required columns, but this configuration
            // declares no relationship or navigation for either one.
            builder.Property(b => b.EvaluationTypeCode).IsRequired();

            builder.Property(b => b.EvaluationPeriodCode).IsRequired();




        }
    }
}
