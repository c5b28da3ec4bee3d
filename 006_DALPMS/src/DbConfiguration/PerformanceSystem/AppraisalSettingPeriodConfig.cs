/*
 * Maps the AppraisalSettingPeriod entity to PMS.AppraisalSettingPeriods. Each period has names, a
 * priority and audit data, and belongs to one appraisal setting. The audit data is an owned type
 * stored in this table, not a separate one.
 */
using DAL.PMS.Entities.PerformanceSystem;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using SharedKernel.Global;
using SharedKernel.PMS;

namespace DAL.PMS.DbConfiguration.PerformanceSystem
{
    public class AppraisalSettingPeriodConfig : IEntityTypeConfiguration<AppraisalSettingPeriod>
    {
        public void Configure(EntityTypeBuilder<AppraisalSettingPeriod> builder)
        {
            builder.ToTable("AppraisalSettingPeriods", "PMS");
            builder.HasKey(e => e.AppraisalSettingPeriodCode);
            builder.Property(c => c.AppraisalSettingCode).IsRequired();
            builder.Property(c => c.Name).IsRequired().HasMaxLength(PropertiesLengthFields.NameMaxLength);
            builder.Property(c => c.Arabic_Name).IsRequired().HasMaxLength(PropertiesLengthFields.Arabic_NameMaxLength);
            builder.Property(c => c.Priority).IsRequired();

            // Each OwnsOne(b => b.Audit) call in this method returns the builder for the same
            // owned type, so the later calls add to one configuration.
            builder.OwnsOne(b => b.Audit);
            // With the owned navigation marked required, a period always carries an Audit value,
            // even when its optional audit columns are null.
            builder.Navigation(e => e.Audit).IsRequired();
            builder.OwnsOne(b => b.Audit)
            .Property(b => b.CreatedBy).HasColumnName("CreatedBy").IsRequired();

            builder.OwnsOne(b => b.Audit)
                .Property(b => b.ModifiedBy).HasColumnName("ModifiedBy").IsRequired(false);

            builder.OwnsOne(b => b.Audit)
                .Property(b => b.CreationDate)
                .HasColumnName("CreationDate")
                .HasColumnType(PropertiesDataTypeSQL.DataTypeDateTime)
                .IsRequired(true);

            builder.OwnsOne(b => b.Audit)
                .Property(b => b.ModificationDate)
                .HasColumnName("ModificationDate")
                .HasColumnType(PropertiesDataTypeSQL.DataTypeDateTime)
                .IsRequired(false);

            builder.HasOne(d => d.AppraisalSetting)
            .WithMany(r => r.AppraisalSettingPeriods)
            .HasForeignKey(d => d.AppraisalSettingCode)
            .OnDelete(DeleteBehavior.Restrict);

        }
    }
}
