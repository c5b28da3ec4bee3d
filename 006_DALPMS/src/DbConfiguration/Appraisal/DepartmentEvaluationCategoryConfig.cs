/*
 * Maps department evaluation categories into the appraisal schema, with each row tying one
 * department evaluation to one appraisal category through two foreign keys.
 */
using DAL.PMS.Entities.Appraisal;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using SharedKernel.PMS;

namespace DAL.PMS.DbConfiguration.Appraisal;

public class DepartmentEvaluationCategoryConfig : IEntityTypeConfiguration<DepartmentEvaluationCategory>
{
    public void Configure(EntityTypeBuilder<DepartmentEvaluationCategory> builder)
    {
        builder.ToTable(nameof(DepartmentEvaluationCategory), DatabaseSettingsFields.AppraisalSchema);
        builder.HasKey(x => x.DepartmentEvaluationCategoryCode);
        // Both parents' DepartmentEvaluationCategories collections are filled from these two
        // relationships, because DepartmentEvaluationConfig does not declare the link to its
        // categories itself.
        builder.HasOne(r => r.AppraisalCategory).WithMany(r => r.DepartmentEvaluationCategories).HasForeignKey(f => f.AppraisalCategoryCode);
        builder.HasOne(r => r.DepartmentEvaluation).WithMany(r => r.DepartmentEvaluationCategories).HasForeignKey(f => f.DepartmentEvaluationCode);
    }
}
