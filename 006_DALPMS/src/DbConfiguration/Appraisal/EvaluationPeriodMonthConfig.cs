/*
 * Maps evaluation period months to an appraisal-schema table, where each row records a month and
 * year for one evaluation period. Rows are linked through EvaluationPeriodCode and appear in that
 * period's EvaluationPeriodMonths collection.
 */
using DAL.PMS.Entities.Appraisal;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using SharedKernel.PMS;

namespace DAL.PMS.DbConfiguration.Appraisal;
using Entities = DAL.PMS.Entities.Appraisal;

public class EvaluationPeriodMonthConfig : IEntityTypeConfiguration<Entities.EvaluationPeriodMonth>
{
    public void Configure(EntityTypeBuilder<Entities.EvaluationPeriodMonth> builder)
    {
        builder.ToTable(nameof(Entities.EvaluationPeriodMonth), DatabaseSettingsFields.AppraisalSchema);

        builder.HasKey(b => b.EvaluationPeriodMonthCode);

        //Prop
        builder.Property(p => p.EvaluationPeriodMonthCode).IsRequired();
        builder.Property(p => p.EvaluationPeriodCode).IsRequired();
        builder.Property(p => p.Month).IsRequired();
        // Year has a database default of 0 but Month has none, so only Year can be filled in by
        // the database when an insert leaves it out.
        builder.Property(p => p.Year).HasDefaultValue(0).IsRequired();

        /* Relationship */
        builder.HasOne(r => r.EvaluationPeriod)
        	   .WithMany(r => r.EvaluationPeriodMonths)
               .HasForeignKey(f => f.EvaluationPeriodCode);
    }
}
