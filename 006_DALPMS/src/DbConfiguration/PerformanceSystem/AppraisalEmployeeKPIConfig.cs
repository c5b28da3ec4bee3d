/*
 * Maps the employee KPI entity to the AppraisalEmployeeKPIs table in the PMS schema and ties each
 * row to one sub-evaluation, one goal objective detail and one KPI element. All three foreign keys
 * are required, so a KPI row cannot be saved without all three parents.
 */
using DAL.PMS.Entities.PerformanceSystem;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using SharedKernel.Global;
using SharedKernel.PMS;

namespace DAL.PMS.DbConfiguration.PerformanceSystem
{
    public class AppraisalEmployeeKPIConfig : IEntityTypeConfiguration<AppraisalEmployeeKPI>
    {
        public void Configure(EntityTypeBuilder<AppraisalEmployeeKPI> builder)
        {
            builder.ToTable("AppraisalEmployeeKPIs", "PMS");

            builder.HasKey(e => e.AppraisalEmployeeKPICode);

            builder.Property(c => c.AppraisalEmployeeSubEvaluationCode).IsRequired();
            builder.Property(c => c.AppraisalGoalObjectiveDetailCode).IsRequired();
            builder.Property(c => c.KPIElementCode).IsRequired();

            builder.Property(c => c.Target).IsRequired();
            builder.Property(c => c.Maximum).IsRequired();
            builder.Property(c => c.Minimum).IsRequired();
            // EvaluationData uses the shared date-time SQL column type instead of the provider's
            // default mapping.
            builder.Property(c => c.EvaluationData).HasColumnType(PropertiesDataTypeSQL.DataTypeDateTime);

            // Restrict makes deleting a parent that still has KPI rows fail instead of cascading,
            // so those KPI rows must be removed first.
            builder.HasOne(d => d.AppraisalEmployeeSubEvaluation).WithMany(r => r.AppraisalEmployeeKPIs).OnDelete(DeleteBehavior.Restrict).HasForeignKey(d => d.AppraisalEmployeeSubEvaluationCode);
            builder.HasOne(d => d.KPIElement).WithMany(r => r.AppraisalEmployeeKPIs).OnDelete(DeleteBehavior.Restrict).HasForeignKey(d => d.KPIElementCode);
            builder.HasOne(d => d.AppraisalGoalObjectiveDetail).WithMany(r => r.AppraisalEmployeeKPIs).OnDelete(DeleteBehavior.Restrict).HasForeignKey(d => d.AppraisalGoalObjectiveDetailCode);
        }
    }
}
