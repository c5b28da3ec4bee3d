/*
 * Maps the CloseEvaluation entity to PMS.CloseEvaluations. Each row is a closing record that names
 * the appraisal setting, period, sub-evaluation and employee, plus who closed it and when.
 */
using DAL.PMS.Entities.PerformanceSystem;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace DAL.PMS.DbConfiguration.PerformanceSystem
{
    public class CloseEvaluationConfig : IEntityTypeConfiguration<CloseEvaluation>
    {
        public void Configure(EntityTypeBuilder<CloseEvaluation> builder)
        {
            builder.ToTable("CloseEvaluations", "PMS");
            // The sibling configurations are keyed on a ...Code property, but this table is keyed
            // on ID.
            builder.HasKey(e => e.ID);
            builder.Property(c => c.AppraisalSettingCode).IsRequired();
            builder.Property(c => c.AppraisalSettingPeriodCode).IsRequired();
            builder.Property(c => c.SubEvaluationCode).IsRequired();
            builder.Property(c => c.EmployeeCode).IsRequired();

            builder.Property(c => c.CloseBy).IsRequired();
            builder.Property(c => c.CloseDate)
                .IsRequired()
                .HasColumnType("datetime");

            // All three parents use Restrict, so a setting, period or sub-evaluation that has
            // close records cannot be removed while those records remain.
            builder.HasOne(d => d.AppraisalSetting)
            .WithMany(r => r.CloseEvaluations)
            .HasForeignKey(d => d.AppraisalSettingCode)
            .OnDelete(DeleteBehavior.Restrict);

            builder.HasOne(d => d.AppraisalSettingPeriod)
            .WithMany(r => r.CloseEvaluations)
            .HasForeignKey(d => d.AppraisalSettingPeriodCode)
            .OnDelete(DeleteBehavior.Restrict);

            builder.HasOne(d => d.SubEvaluation)
            .WithMany(r => r.CloseEvaluations)
            .HasForeignKey(d => d.SubEvaluationCode)
            .OnDelete(DeleteBehavior.Restrict);
        }

    }
}
