/*
 * Maps employee evaluation curves into the appraisal schema. Each row ties a curve code to an
 * evaluation period and type, with a status and a creation stamp. This configuration declares no
 * relationships, so its detail rows are linked from EmployeeEvaluationCurveDetailsConfig.
 */
using DAL.PMS.Entities.Appraisal;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using SharedKernel.PMS;
namespace DAL.PMS.DbConfiguration.Appraisal;

public class EmployeeEvaluationCurveConfig : IEntityTypeConfiguration<EmployeeEvaluationCurve>
{
    public void Configure(EntityTypeBuilder<EmployeeEvaluationCurve> builder)
    {
        builder.ToTable(nameof(EmployeeEvaluationCurve), DatabaseSettingsFields.AppraisalSchema);
        builder.HasKey(x => x.EmployeeEvaluationCurveCode);
        builder.Property(b => b.EvaluationPeriodCode).IsRequired(true);
        builder.Property(b => b.EvaluationTypeCode).IsRequired(true);
        builder.Property(b => b.CurveCode).IsRequired(true);
        builder.Property(p => p.CurveStatus).IsRequired(true).HasDefaultValue(0);
        builder.Property(p => p.CreationDate).IsRequired(true);
        builder.Property(p => p.CreatedBy).IsRequired(true);
    }
}
