/*
 * Maps employee evaluation items into the appraisal schema. Each row places one appraisal element
 * under one employee evaluation category; both parent codes are required and only the modification
 * date is optional.
 */
using DAL.PMS.Entities.Appraisal;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using SharedKernel.PMS;

namespace DAL.PMS.DbConfiguration.Appraisal;

public class EmployeeEvaluationItemConfig : IEntityTypeConfiguration<EmployeeEvaluationItem>
{
    public void Configure(EntityTypeBuilder<EmployeeEvaluationItem> builder)
    {
        builder.ToTable(nameof(EmployeeEvaluationItem), DatabaseSettingsFields.AppraisalSchema);
        builder.HasKey(x => x.EmployeeEvaluationItemCode);
        builder.Property(p => p.EmployeeEvaluationCategoryCode).IsRequired(true);
        builder.Property(p => p.AppraisalElementCode).IsRequired(true);
        builder.Property(p => p.ModificationDateHijri).HasMaxLength(PropertiesLengthFields._10_).IsRequired(false);
        builder.HasOne(r => r.EmployeeEvaluationCategory).WithMany(r => r.EmployeeEvaluationItems).HasForeignKey(f => f.EmployeeEvaluationCategoryCode);
        // This relationship also gives AppraisalElement its EmployeeEvaluationItems collection,
        // alongside the DepartmentAppraisalElementDetails collection it gets from
        // DepartmentAppraisalElementDetailConfig.
        builder.HasOne(r => r.AppraisalElement).WithMany(r => r.EmployeeEvaluationItems).HasForeignKey(f => f.AppraisalElementCode);
    }

}
