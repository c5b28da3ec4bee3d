/*
 * Maps stored annual work incentive results, one row per calculation identified by
 * CalcAnnualWorkIncentiveId, to a table in the appraisal schema. Every configured column is
 * required, from the evaluation type, period, curve, employee and level codes to the salary,
 * percentage, duration and both incentive values.
 */
using DAL.PMS.Entities.Appraisal;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using SharedKernel.PMS;

namespace DAL.PMS.DbConfiguration.Appraisal
{
    public class CalcAnnualWorkIncentiveConfig : IEntityTypeConfiguration<CalcAnnualWorkIncentive>
    {
        public void Configure(EntityTypeBuilder<CalcAnnualWorkIncentive> builder)
        {
            builder.ToTable("CalcAnnualWorkIncentive", DatabaseSettingsFields.AppraisalSchema);
            builder.HasKey(b => b.CalcAnnualWorkIncentiveId);

            // These codes are plain required columns. This configuration declares no relationship
            // for them, unlike CurvedlevelConfig, which links CurveCode and AppraisallevelCode to
            // their parent tables.
            builder.Property(b => b.EvaluationTypeCode)
                   .IsRequired();

            builder.Property(b => b.EvaluationPeriodCode)
                   .IsRequired();

            builder.Property(b => b.CurveCode)
                   .IsRequired();

            builder.Property(b => b.EmployeeCode)
                   .IsRequired();

            builder.Property(b => b.AppraisallevelCode)
                   .IsRequired();

            builder.Property(b => b.IncentivePercentageForSalary)
                   .IsRequired();

            builder.Property(b => b.DurationWorkDuringYear)
                   .IsRequired();

            builder.Property(b => b.Salary)
                   .IsRequired();

            builder.Property(b => b.CalculatedIncentiveValue)
                   .IsRequired();

            // NewIncentiveValue is kept as a separate required column beside
            // CalculatedIncentiveValue, so both must be set on insert.
            builder.Property(b => b.NewIncentiveValue)
                   .IsRequired();

            // Creation time and creator are the only audit columns configured here, and both must
            // be filled before saving.
            builder.Property(p => p.CreationDate)
                   .IsRequired();

            builder.Property(p => p.CreatedBy)
                   .IsRequired();

        }
    }
}
