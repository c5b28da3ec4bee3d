/*
 * Maps appraisal settings to AppraisalSettings in the PMS schema. Each row names its evaluation
 * and year, can name the users responsible for KPI and competency work, and says whether employee
 * KPIs need approval. Audit data is stored inline as in the goal-setting table. An evaluation
 * cannot be deleted while settings reference it.
 */
using DAL.PMS.DbEntitiesBase.PerformanceSystem;
using DAL.PMS.Entities.PerformanceSystem;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using SharedKernel.Global;

namespace DAL.PMS.DbConfiguration.PerformanceSystem;

public class AppraisalSettingConfig : IEntityTypeConfiguration<AppraisalSetting>
{


    public void Configure(EntityTypeBuilder<AppraisalSetting> builder)
    {
        builder.ToTable("AppraisalSettings", DataBaseSchema.PMS);

        builder.HasKey(e => e.AppraisalSettingCode);

        builder.Property(c => c.EvaluationCode)
            .IsRequired();

        builder.Property(c => c.PYear)
            .IsRequired();

        // These two properties have no IsRequired, so their nullability comes from the CLR
        // property types; the calls only make sure they are mapped.
        builder.Property(c => c.ResponsibleKPIUserId);

        builder.Property(c => c.ResponsibleCompetencyUserId);

        builder.Property(c => c.ApproveEmployeesKPI)
            .IsRequired()
            .HasDefaultValue(false);

        builder.OwnsOne(b => b.Audit);

        builder.Navigation(e => e.Audit).IsRequired();

        builder.OwnsOne(b => b.Audit).Property(b => b.CreatedBy).HasColumnName("CreatedBy").IsRequired();
        builder.OwnsOne(b => b.Audit).Property(b => b.ModifiedBy).HasColumnName("ModifiedBy").IsRequired(false);
        builder.OwnsOne(b => b.Audit).Property(b => b.CreationDate).HasColumnName("CreationDate").IsRequired().HasColumnType(PropertiesDataTypeSQL.DataTypeDateTime);
        builder.OwnsOne(b => b.Audit).Property(b => b.ModificationDate).HasColumnName("ModificationDate").IsRequired(false).HasColumnType(PropertiesDataTypeSQL.DataTypeDateTime);

        builder.HasOne(d => d.Evaluation).WithMany(r => r.AppraisalSettings).HasForeignKey(d => d.EvaluationCode).OnDelete(DeleteBehavior.Restrict);
    }
}
