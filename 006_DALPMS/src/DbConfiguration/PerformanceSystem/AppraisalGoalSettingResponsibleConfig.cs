/*
 * Maps the responsible department and manager for a goal-setting detail to
 * AppraisalGoalSettingResponsibles; several rows can point to one detail, and that detail cannot
 * be deleted while any remain.
 */
using DAL.PMS.DbEntitiesBase.PerformanceSystem;
using DAL.PMS.Entities.PerformanceSystem;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using SharedKernel.PMS;

namespace DAL.PMS.DbConfiguration.PerformanceSystem;

public class AppraisalGoalSettingResponsibleConfig : IEntityTypeConfiguration<AppraisalGoalSettingResponsible>
{


    public void Configure(EntityTypeBuilder<AppraisalGoalSettingResponsible> builder)
    {
        builder.ToTable("AppraisalGoalSettingResponsibles", DataBaseSchema.PMS);

        builder.HasKey(e => e.AppraisalGoalSettingResponsibleCode);

        builder.Property(c => c.AppraisalGoalSettingDetailCode)
            .IsRequired();

        // The length limit comes from the shared constants, so changing that constant resizes this
        // column in the next migration.
        builder.Property(c => c.DeparmentCode)
            .IsRequired()
            .HasMaxLength(PropertiesLengthFields._20_);

        builder.Property(c => c.MangerUserCode)
            .IsRequired();

        builder.HasOne(d => d.AppraisalGoalSettingDetail).WithMany(r => r.AppraisalGoalSettingResponsibles).HasForeignKey(d => d.AppraisalGoalSettingDetailCode).OnDelete(DeleteBehavior.Restrict);
    }
}
