/*
 * Maps EvaluationTypeAllowedEvaluate rows to an appraisal-schema table. Each row belongs to one
 * evaluation type through EvaluationTypeCode and is listed in that type's
 * EvaluationTypeAllowedEvaluate collection.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using SharedKernel.PMS;

namespace DAL.PMS.DbConfiguration.Appraisal;

public class EvaluationTypeAllowedEvaluateConfig : IEntityTypeConfiguration<Entities.Appraisal.EvaluationTypeAllowedEvaluate>
{
    public void Configure(EntityTypeBuilder<Entities.Appraisal.EvaluationTypeAllowedEvaluate> builder)
    {
        builder.ToTable(nameof(Entities.Appraisal.EvaluationTypeAllowedEvaluate), DatabaseSettingsFields.AppraisalSchema);

        builder.HasKey(b => b.EvaluationTypeAllowedEvaluateCode);

        //Prop
        builder.Property(b => b.IsSupervisor).HasDefaultValue(false).IsRequired();

        /* Relationship */
        builder.HasOne(r => r.EvaluationType)
               .WithMany(r => r.EvaluationTypeAllowedEvaluate)
               .HasForeignKey(f => f.EvaluationTypeCode);
    }
}
