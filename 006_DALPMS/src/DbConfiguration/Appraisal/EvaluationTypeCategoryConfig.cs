/*
 * Maps evaluation type categories to an appraisal-schema table as a link entity. Each row
 * references one appraisal category, one evaluation type and one attendance point setup, and each
 * of those keeps a collection of its rows.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using SharedKernel.PMS;

namespace DAL.PMS.DbConfiguration.Appraisal;

public class EvaluationTypeCategoryConfig : IEntityTypeConfiguration<Entities.Appraisal.EvaluationTypeCategory>
{
    public void Configure(EntityTypeBuilder<Entities.Appraisal.EvaluationTypeCategory> builder)
    {
        builder.ToTable(nameof(Entities.Appraisal.EvaluationTypeCategory), DatabaseSettingsFields.AppraisalSchema);

        builder.HasKey(b => b.EvaluationTypeCategoryCode);

        /* Relationship */
        builder.HasOne(r => r.AppraisalCategory)
               .WithMany(r => r.EvaluationCategoryTypes)
               .HasForeignKey(f => f.AppraisalCategoryCode);
        
        builder.HasOne(r => r.EvaluationType)
               .WithMany(r => r.EvaluationTypeCategories)
               .HasForeignKey(f => f.EvaluationTypeCode);

        // These foreign keys are not marked required here, so whether each link is optional
        // depends on the entity's property types.
        builder.HasOne(r => r.AttendancePointSetup)
               .WithMany(r => r.EvaluationTypeCategories)
               .HasForeignKey(f => f.AttendancePointSetupCode);
    }
}
