/*
 * Maps employee evaluation categories into the appraisal schema. Each row belongs to one employee
 * evaluation and one appraisal category and carries optional actual-percentage and category-weight
 * values. EmployeeEvaluationItemConfig hangs evaluation items off these rows, which gives the
 * chain evaluation, then category, then item.
 */
using DAL.PMS.Entities.Appraisal;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using SharedKernel.PMS;

namespace DAL.PMS.DbConfiguration.Appraisal;

public class EmployeeEvaluationCategoryConfig : IEntityTypeConfiguration<EmployeeEvaluationCategory>
{
    public void Configure(EntityTypeBuilder<EmployeeEvaluationCategory> builder)
    {
        builder.ToTable(nameof(EmployeeEvaluationCategory), DatabaseSettingsFields.AppraisalSchema);
        builder.HasKey(x => x.EmployeeEvaluationCategoryCode);
        builder.Property(p => p.EmployeeEvaluationCode).IsRequired(true);
        builder.Property(p => p.AppraisalCategoryCode).IsRequired(true);
        builder.Property(p => p.ModificationDateHijri).HasMaxLength(PropertiesLengthFields._10_).IsRequired(false);
        // These three columns allow nulls, so any code that inserts or reads rows must handle a
        // category that has no percentage or weights.
        builder.Property(p => p.ActualPercentage).IsRequired(false);
        builder.Property(p => p.CategoryWeightCompetency).IsRequired(false);
        builder.Property(p => p.CategoryWeightKpi).IsRequired(false);
        builder.HasOne(r => r.EmployeeEvaluations).WithMany(r => r.EmployeeEvaluationCategories).HasForeignKey(f => f.EmployeeEvaluationCode);
        builder.HasOne(r => r.AppraisalCategories).WithMany(r => r.EmployeeEvaluationCategories).HasForeignKey(f => f.AppraisalCategoryCode);
    }

}
