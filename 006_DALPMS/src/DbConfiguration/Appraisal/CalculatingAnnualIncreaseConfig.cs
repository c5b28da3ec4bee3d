/*
 * Maps stored annual increase results, keyed by CalculatingAnnualIncreaseId, to a table in the
 * appraisal schema. It follows the incentive calculation mapping, but holds AnnualBonusPercentage
 * and a single CalculatedBonusValue instead of a calculated value and a new value.
 */
using DAL.PMS.Entities.Appraisal;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using SharedKernel.PMS;

namespace DAL.PMS.DbConfiguration.Appraisal
{
    public class CalculatingAnnualIncreaseConfig : IEntityTypeConfiguration<CalculatingAnnualIncrease>
    {
        public void Configure(EntityTypeBuilder<CalculatingAnnualIncrease> builder)
        {
            builder.ToTable("CalculatingAnnualIncrease", DatabaseSettingsFields.AppraisalSchema);
            builder.HasKey(b => b.CalculatingAnnualIncreaseId);

            // The evaluation, curve, employee and level codes are required plain columns. No
            // relationships are declared for them in this configuration.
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

            // The percentage, duration, salary and result are all required, so a row can only be
            // saved once every input and the computed bonus are filled in.
            builder.Property(b => b.AnnualBonusPercentage)
                   .IsRequired();

            builder.Property(b => b.DurationWorkDuringYear)
                   .IsRequired();

            builder.Property(b => b.Salary)
                   .IsRequired();

            builder.Property(b => b.CalculatedBonusValue)
                   .IsRequired();

            // Only creation audit fields are configured, and both are required.
            builder.Property(p => p.CreationDate)
                   .IsRequired();

            builder.Property(p => p.CreatedBy)
                   .IsRequired();

        }
    }
}
