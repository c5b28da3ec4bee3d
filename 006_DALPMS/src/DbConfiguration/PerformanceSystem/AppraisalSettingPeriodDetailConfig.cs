/*
 * Maps the AppraisalSettingPeriodDetail entity to PMS.AppraisalSettingPeriodDetails. Each row ties
 * one appraisal setting detail to one appraisal period and to a sub-evaluation, and holds KPI and
 * competency date windows. All three relationships use Restrict, so a parent cannot be deleted
 * while detail rows still point at it.
 */
using DAL.PMS.Entities.PerformanceSystem;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using SharedKernel.Global;

namespace DAL.PMS.DbConfiguration.PerformanceSystem
{
    public class AppraisalSettingPeriodDetailConfig : IEntityTypeConfiguration<AppraisalSettingPeriodDetail>
    {
        public void Configure(EntityTypeBuilder<AppraisalSettingPeriodDetail> builder)
        {
            builder.ToTable("AppraisalSettingPeriodDetails", "PMS");
            builder.HasKey(e => e.AppraisalSettingPeriodDetailCode);
            builder.Property(c => c.AppraisalSettingDetailCode).IsRequired();
            builder.Property(c => c.AppraisalSettingPeriodCode).IsRequired();

            // The four date columns get an explicit SQL type from PropertiesDataTypeSQL but no
            // IsRequired call. Their nullability therefore follows the property types on the
            // entity.
            builder.Property(c => c.KPIFromDate)
                    .HasColumnType(PropertiesDataTypeSQL.DataTypeDateTime);

            builder.Property(c => c.KPIToDate)
                .HasColumnType(PropertiesDataTypeSQL.DataTypeDateTime);

            builder.Property(c => c.CompetencyFromDate)
                .HasColumnType(PropertiesDataTypeSQL.DataTypeDateTime);

            builder.Property(c => c.CompetencyToDate)
                .HasColumnType(PropertiesDataTypeSQL.DataTypeDateTime);

            builder.HasOne(d => d.AppraisalSettingDetail)
            .WithMany(r => r.AppraisalSettingPeriodDetails)
            .HasForeignKey(d => d.AppraisalSettingDetailCode)
            .OnDelete(DeleteBehavior.Restrict);

            builder.HasOne(d => d.AppraisalSettingPeriod)
            .WithMany(r => r.AppraisalSettingPeriodDetails)
            .HasForeignKey(d => d.AppraisalSettingPeriodCode)
            .OnDelete(DeleteBehavior.Restrict);

            // SubEvaluationCode is not marked required above, so whether this relationship is
            // optional depends on that property's type.
            builder.HasOne(d => d.SubEvaluation)
            .WithMany(r => r.AppraisalSettingPeriodDetails)
            .HasForeignKey(d => d.SubEvaluationCode)
            .OnDelete(DeleteBehavior.Restrict);
        }
    }
}
