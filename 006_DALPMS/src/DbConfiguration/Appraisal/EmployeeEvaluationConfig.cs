/*
 * Maps employee evaluations into the appraisal schema. Each row names an employee, an evaluation
 * type and an evaluation period through required codes, and it stores the employee's department,
 * section and division codes alongside them. Each row links to its evaluation type and period,
 * while its categories are attached from EmployeeEvaluationCategoryConfig.
 */
using DAL.PMS.Entities.Appraisal;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using SharedKernel.PMS;

namespace DAL.PMS.DbConfiguration.Appraisal;

public class EmployeeEvaluationConfig : IEntityTypeConfiguration<EmployeeEvaluation>
{
    public void Configure(EntityTypeBuilder<EmployeeEvaluation> builder)
    {
        builder.ToTable(nameof(EmployeeEvaluation), DatabaseSettingsFields.AppraisalSchema);
        builder.HasKey(x => x.EmployeeEvaluationCode);
        builder.Property(p => p.EvaluationTypeCode).IsRequired(true);
        builder.Property(p => p.EmployeeCode).IsRequired(true);
        builder.Property(p => p.DepartmentCode).HasMaxLength(PropertiesLengthFields._20_).IsRequired(true);
        builder.Property(p => p.SectionCode).HasMaxLength(PropertiesLengthFields._20_).IsRequired(true);
        builder.Property(p => p.DivisionCode).HasMaxLength(PropertiesLengthFields._20_).IsRequired(true);
        builder.Property(p => p.EvaluationPeriodCode).IsRequired(true);
        builder.Property(p => p.CreationDate).IsRequired(true);
        // Status and Percentage allow nulls but have database defaults of 0. EF Core leaves a
        // property out of the INSERT when it holds its type's default, so a null value here is
        // stored as 0.
        builder.Property(p => p.Status).IsRequired(false).HasDefaultValue(0);
        builder.Property(p => p.Percentage).IsRequired(false).HasDefaultValue(0d);
        builder.Property(p => p.CreationDateHijri).HasMaxLength(PropertiesLengthFields._10_).IsRequired(true);
        builder.Property(p => p.ModificationDateHijri).HasMaxLength(PropertiesLengthFields._10_).IsRequired(false);
        builder.HasOne(r => r.EvaluationType).WithMany(r => r.EmployeeEvaluations).HasForeignKey(f => f.EvaluationTypeCode);
        builder.HasOne(r => r.EvaluationPeriod).WithMany(r => r.EmployeeEvaluations).HasForeignKey(f => f.EvaluationPeriodCode);
    }
}
