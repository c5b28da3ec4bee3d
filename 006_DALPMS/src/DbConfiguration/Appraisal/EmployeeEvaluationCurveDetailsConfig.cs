/*
 * Maps the per-employee rows of an employee evaluation curve into the appraisal schema. Each row
 * holds an employee code, a level code and a required evaluation percentage. The curve's
 * EmployeeEvaluationCurveDetails collection is configured from this side, because
 * EmployeeEvaluationCurveConfig declares no relationships.
 */
using DAL.PMS.Entities.Appraisal;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using SharedKernel.PMS;
namespace DAL.PMS.DbConfiguration.Appraisal;

public class EmployeeEvaluationCurveDetailsConfig : IEntityTypeConfiguration<EmployeeEvaluationCurveDetails>
{
    public void Configure(EntityTypeBuilder<EmployeeEvaluationCurveDetails> builder)
    {
        builder.ToTable(nameof(EmployeeEvaluationCurveDetails), DatabaseSettingsFields.AppraisalSchema);
        builder.HasKey(x => x.EmployeeEvaluationCurveDetailCode);
        builder.Property(b => b.EmployeeEvaluationCurveCode).IsRequired(true);
        builder.Property(b => b.EmployeeCode).IsRequired(true);
        builder.Property(b => b.AppraisallevelCode).IsRequired(true);
        // Department, section and division codes are optional here. In EmployeeEvaluationConfig
        // all three are required, so a detail row, unlike an evaluation row, may carry none of
        // them.
        builder.Property(b => b.DepartmentCode).IsRequired(false).HasMaxLength(PropertiesLengthFields._20_);
        builder.Property(b => b.SectionCode).IsRequired(false).HasMaxLength(PropertiesLengthFields._20_);
        builder.Property(b => b.DivisionCode).IsRequired(false).HasMaxLength(PropertiesLengthFields._20_);
        builder.Property(b => b.EvaluationPercentage).IsRequired(true);
        builder.Property(p => p.CreationDate).IsRequired(true);
        builder.Property(p => p.CreatedBy).IsRequired(true);
        builder.HasOne(r => r.EmployeeEvaluationCurve).WithMany(r => r.EmployeeEvaluationCurveDetails).HasForeignKey(f => f.EmployeeEvaluationCurveCode);
    }
}
