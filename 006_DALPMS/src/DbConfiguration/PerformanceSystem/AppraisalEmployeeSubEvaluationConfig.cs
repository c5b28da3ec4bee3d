/*
 * Maps the employee sub-evaluation entity to the AppraisalEmployeeSubEvaluations table in the PMS
 * schema, linking each row to an employee period and a sub-evaluation. It is also the parent of
 * the KPI rows mapped in AppraisalEmployeeKPIConfig, which cannot outlive it because of their
 * restrict delete.
 */
using DAL.PMS.Entities.PerformanceSystem;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace DAL.PMS.DbConfiguration.PerformanceSystem
{
    public class AppraisalEmployeeSubEvaluationConfig : IEntityTypeConfiguration<AppraisalEmployeeSubEvaluation>
    {
        public void Configure(EntityTypeBuilder<AppraisalEmployeeSubEvaluation> builder)
        {
            builder.ToTable("AppraisalEmployeeSubEvaluations", "PMS");

            builder.HasKey(e => e.AppraisalEmployeeSubEvaluationCode);

            builder.Property(c => c.AppraisalEmployeeperiodCode).IsRequired();
            builder.Property(c => c.SubEvaluationCode).IsRequired();
            // EmployeeCode and DepartmentCode are required, but this method configures no
            // relationship for them.
            builder.Property(c => c.EmployeeCode).IsRequired();
            builder.Property(c => c.DepartmentCode).IsRequired();

            // Both parents use Restrict, so a period or sub-evaluation with rows here cannot be
            // deleted until those rows are gone.
            builder.HasOne(d => d.AppraisalEmployeeperiod).WithMany(r => r.AppraisalEmployeeSubEvaluations).OnDelete(DeleteBehavior.Restrict).HasForeignKey(d => d.AppraisalEmployeeperiodCode);
            builder.HasOne(d => d.SubEvaluation).WithMany(r => r.AppraisalEmployeeSubEvaluations).OnDelete(DeleteBehavior.Restrict).HasForeignKey(d => d.SubEvaluationCode);
        }
    }
}
