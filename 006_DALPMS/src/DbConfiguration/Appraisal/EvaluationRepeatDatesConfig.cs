/*
 * Maps evaluation repeat dates to an appraisal-schema table. Each row ties one evaluation type to
 * a from/to date range with a date type and step number, all non-nullable, and the type lists its
 * rows in EvaluationRepeatDates.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using SharedKernel.PMS;

namespace DAL.PMS.DbConfiguration.Appraisal;

public class EvaluationRepeatDatesConfig : IEntityTypeConfiguration<Entities.Appraisal.EvaluationRepeatDates>
{
    public void Configure(EntityTypeBuilder<Entities.Appraisal.EvaluationRepeatDates> builder)
    {
        builder.ToTable(nameof(Entities.Appraisal.EvaluationRepeatDates), DatabaseSettingsFields.AppraisalSchema);

        // The key property is the singular EvaluationRepeatDateCode, although the entity and table
        // names are plural.
        builder.HasKey(b => b.EvaluationRepeatDateCode);

        //Prop
        builder.Property(b => b.EvaluationTypeCode).IsRequired();
        builder.Property(b => b.FromDate).IsRequired();
        builder.Property(b => b.ToDate).IsRequired();
        builder.Property(b => b.DateType).IsRequired();
        builder.Property(b => b.StepNumber).IsRequired();

        /* Relationship */
        builder.HasOne(r => r.EvaluationType)
               .WithMany(r => r.EvaluationRepeatDates)
               .HasForeignKey(f => f.EvaluationTypeCode);
    }
}
