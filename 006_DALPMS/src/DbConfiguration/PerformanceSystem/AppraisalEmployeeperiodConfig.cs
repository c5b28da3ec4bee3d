/*
 * Maps the employee appraisal period to the AppraisalEmployeeperiods table in the PMS schema. It
 * links each row to an appraisal setting and a setting period, and stores the Audit value object
 * as owned columns in the same table.
 */
using DAL.PMS.Entities.PerformanceSystem;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using SharedKernel.Global;

namespace DAL.PMS.DbConfiguration.PerformanceSystem
{
    public class AppraisalEmployeeperiodConfig : IEntityTypeConfiguration<AppraisalEmployeeperiod>
    {
        public void Configure(EntityTypeBuilder<AppraisalEmployeeperiod> builder)
        {
            builder.ToTable("AppraisalEmployeeperiods", "PMS");
            builder.HasKey(e => e.AppraisalEmployeeperiodCode);

            builder.Property(c => c.AppraisalSettingCode).IsRequired();
            builder.Property(c => c.AppraisalperiodCode).IsRequired();
            builder.Property(c => c.SentDate).HasColumnType(PropertiesDataTypeSQL.DataTypeDateTime);

            // Audit is an owned type, so its fields are stored in this table's row, and the
            // required navigation makes it a mandatory part of every row.
            builder.OwnsOne(b => b.Audit);
            builder.Navigation(e => e.Audit).IsRequired();
            // Each OwnsOne call configures the same owned type. HasColumnName with nameof replaces
            // the default Audit_ prefix, giving the columns CreatedBy, ModifiedBy, CreationDate
            // and ModificationDate. The creator and creation date are required, and the
            // modification pair may be null.
            builder.OwnsOne(b => b.Audit).Property(b => b.CreatedBy).HasColumnName(nameof(AppraisalEmployeeperiod.Audit.CreatedBy)).IsRequired();
            builder.OwnsOne(b => b.Audit).Property(b => b.ModifiedBy).HasColumnName(nameof(AppraisalEmployeeperiod.Audit.ModifiedBy)).IsRequired(false);
            builder.OwnsOne(b => b.Audit).Property(b => b.CreationDate).HasColumnName(nameof(AppraisalEmployeeperiod.Audit.CreationDate)).IsRequired().HasColumnType(PropertiesDataTypeSQL.DataTypeDateTime);
            builder.OwnsOne(b => b.Audit).Property(b => b.ModificationDate).HasColumnName(nameof(AppraisalEmployeeperiod.Audit.ModificationDate)).IsRequired(false).HasColumnType(PropertiesDataTypeSQL.DataTypeDateTime);

            builder.HasOne(d => d.AppraisalSetting).WithMany(r => r.AppraisalEmployeeperiods).OnDelete(DeleteBehavior.Restrict).HasForeignKey(d => d.AppraisalSettingCode);
            // The foreign key column is AppraisalperiodCode, although the navigation is named
            // AppraisalSettingPeriod.
            builder.HasOne(d => d.AppraisalSettingPeriod).WithMany(r => r.AppraisalEmployeeperiods).OnDelete(DeleteBehavior.Restrict).HasForeignKey(d => d.AppraisalperiodCode);
        }
    }
}
