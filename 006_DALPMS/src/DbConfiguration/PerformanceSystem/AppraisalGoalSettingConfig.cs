/*
 * Maps goal-setting headers to the AppraisalGoalSettings table in the PMS schema, each tied to one
 * appraisal setting through a required code. Audit data lives as owned columns in the same row,
 * and the Restrict relationship stops an appraisal setting from being deleted while goal settings
 * still point to it.
 */
using DAL.PMS.DbEntitiesBase.PerformanceSystem;
using DAL.PMS.Entities;
using DAL.PMS.Entities.PerformanceSystem;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using SharedKernel.Global;

namespace DAL.PMS.DbConfiguration.PerformanceSystem;

public class AppraisalGoalSettingConfig : IEntityTypeConfiguration<AppraisalGoalSetting>
{


    public void Configure(EntityTypeBuilder<AppraisalGoalSetting> builder)
    {
        builder.ToTable("AppraisalGoalSettings", DataBaseSchema.PMS);

        builder.HasKey(e => e.AppraisalGoalSettingCode);

        builder.Property(c => c.AppraisalSettingCode)
            .IsRequired();

        builder.Property(c => c.IsSendMail)
            .IsRequired()
            .HasDefaultValue(false);

        // Each OwnsOne call returns the same ownership builder, so the next lines refine this one
        // owned type; HasColumnName replaces EF's default Audit_ prefix with plain column names.
        builder.OwnsOne(b => b.Audit);

        builder.Navigation(e => e.Audit).IsRequired();

        builder.OwnsOne(b => b.Audit).Property(b => b.CreatedBy).HasColumnName("CreatedBy").IsRequired();
        builder.OwnsOne(b => b.Audit).Property(b => b.ModifiedBy).HasColumnName("ModifiedBy").IsRequired(false);
        builder.OwnsOne(b => b.Audit).Property(b => b.CreationDate).HasColumnName("CreationDate").IsRequired().HasColumnType(PropertiesDataTypeSQL.DataTypeDateTime);
        builder.OwnsOne(b => b.Audit).Property(b => b.ModificationDate).HasColumnName("ModificationDate").IsRequired(false).HasColumnType(PropertiesDataTypeSQL.DataTypeDateTime);

        builder.HasOne(d => d.AppraisalSetting).WithMany(r => r.AppraisalGoalSettings).HasForeignKey(d => d.AppraisalSettingCode).OnDelete(DeleteBehavior.Restrict);
    }
}
