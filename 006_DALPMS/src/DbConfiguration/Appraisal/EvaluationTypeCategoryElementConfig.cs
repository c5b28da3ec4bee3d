/*
 * Maps evaluation type category elements to an appraisal-schema table. Each row references one
 * appraisal category, one evaluation type and one appraisal element, and each of those lists its
 * rows in EvaluationTypeCategoryElements.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using SharedKernel.PMS;

namespace DAL.PMS.DbConfiguration.Appraisal;

public class EvaluationTypeCategoryElementConfig : IEntityTypeConfiguration<Entities.Appraisal.EvaluationTypeCategoryElement>
{
    public void Configure(EntityTypeBuilder<Entities.Appraisal.EvaluationTypeCategoryElement> builder)
    {
        // Unlike the other appraisal tables, this name is plural: nameof gives
        // EvaluationTypeCategoryElement, and appending "s" makes the table
        // EvaluationTypeCategoryElements.
        builder.ToTable(nameof(Entities.Appraisal.EvaluationTypeCategoryElement) + "s", DatabaseSettingsFields.AppraisalSchema);

        builder.HasKey(b => b.EvaluationTypeCategoryElementCode);

        /* Relationship */
        builder.HasOne(r => r.AppraisalCategory)
               .WithMany(r => r.EvaluationTypeCategoryElements)
               .HasForeignKey(f => f.AppraisalCategoryCode);

        builder.HasOne(r => r.EvaluationType)
               .WithMany(r => r.EvaluationTypeCategoryElements)
               .HasForeignKey(f => f.EvaluationTypeCode);

        builder.HasOne(r => r.AppraisalElement)
               .WithMany(r => r.EvaluationTypeCategoryElements)
               .HasForeignKey(f => f.AppraisalElementCode);
    }
}
