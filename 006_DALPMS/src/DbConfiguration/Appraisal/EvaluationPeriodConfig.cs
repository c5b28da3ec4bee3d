/*
 * Maps evaluation periods to an appraisal-schema table, with each period belonging to one
 * evaluation type. A period stores its bounds both as date values and as Hijri strings, and its
 * status and step columns default to zero in the database.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using SharedKernel.PMS;

namespace DAL.PMS.DbConfiguration.Appraisal;

public class EvaluationPeriodConfig : IEntityTypeConfiguration<Entities.Appraisal.EvaluationPeriod>
{
    public void Configure(EntityTypeBuilder<Entities.Appraisal.EvaluationPeriod> builder)
    {
        builder.ToTable(nameof(Entities.Appraisal.EvaluationPeriod), DatabaseSettingsFields.AppraisalSchema);

        builder.HasKey(b => b.EvaluationPeriodCode);

        //Prop
        builder.Property(p => p.EvaluationTypeCode).IsRequired();
        builder.Property(p => p.PeriodFromDate).IsRequired();
        builder.Property(p => p.PeriodToDate).IsRequired();
        // Hijri dates are kept as text, capped at the shared length constant
        // PropertiesLengthFields._10_, and are stored apart from the date columns above.
        builder.Property(p => p.PeriodFromDateHijri).HasMaxLength(PropertiesLengthFields._10_).IsRequired();
        builder.Property(p => p.PeriodToDateHijri).HasMaxLength(PropertiesLengthFields._10_).IsRequired();
        builder.Property(p => p.Status).HasDefaultValue((byte)0).IsRequired();
        builder.Property(p => p.StepNumber).HasDefaultValue(0).IsRequired();

        /* Relationship */
        builder.HasOne(r => r.EvaluationType)
               .WithMany(r => r.EvaluationPeriods)
               .HasForeignKey(f => f.EvaluationTypeCode);

    }
}
