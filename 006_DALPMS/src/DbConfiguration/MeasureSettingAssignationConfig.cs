/*
 * Maps MeasureSettingAssignation, one employee's assignment to a MeasureSetting, to
 * Trgt_MeasureSettingAssignations in the Appraisal schema. Each row carries a contribution rate, a
 * sequence and optional numeric or date target bounds, plus an owned Audit value.
 * MeasureSettingAssignationHistoryConfig maps a table with the same value columns.
 */
using SharedKernel.Global;
using SharedKernel.PMS;
using Microsoft.EntityFrameworkCore;
using DAL.PMS.Entities;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace DAL.PMS.DbConfiguration
{
    public class MeasureSettingAssignationConfig : IEntityTypeConfiguration<MeasureSettingAssignation>
    {
        public void Configure(EntityTypeBuilder<MeasureSettingAssignation> builder)
        {
            builder.ToTable("Trgt_MeasureSettingAssignations", "Appraisal");

            builder.HasKey(e => e.MeasureSettingAssignationCode);
            builder.Property(c => c.MeasureSettingCode).IsRequired();
            builder.Property(c => c.EmployeeCode).IsRequired();
            builder.Property(c => c.ContributionRate).IsRequired();
            builder.Property(c => c.Sequence).IsRequired();
            // All six target, lower and upper values are optional, and the schema does not require
            // either the numeric group or the date group to be filled.
            builder.Property(c => c.NumericTargetValue).IsRequired(false);
            builder.Property(c => c.NumericLowerValue).IsRequired(false);
            builder.Property(c => c.NumericUpperValue).IsRequired(false);
            // The date bounds use the SQL date type, so only the calendar day is kept.
            builder.Property(c => c.DateTargetValue).HasColumnType(PropertiesDataTypeSQL.DataTypeDate).IsRequired(false);
            builder.Property(c => c.DateLowerValue).HasColumnType(PropertiesDataTypeSQL.DataTypeDate).IsRequired(false);
            builder.Property(c => c.DateUpperValue).HasColumnType(PropertiesDataTypeSQL.DataTypeDate).IsRequired(false);

            // the entity have audit property
            builder.OwnsOne(b => b.Audit);
            // Only CreatedBy and CreationDate get explicit rules here; any other Audit members
            // follow EF Core conventions.
            builder.OwnsOne(b => b.Audit).Property(b => b.CreatedBy).IsRequired();
            builder.OwnsOne(b => b.Audit).Property(b => b.CreationDate).HasColumnType(PropertiesDataTypeSQL.DataTypeDateTime).IsRequired();

            // Restrict stops a MeasureSetting from being deleted while assignations still point to
            // it, and no cascade delete of assignations takes place.
            builder.HasOne(d => d.MeasureSetting).WithMany(r => r.MeasureSettingAssignations).HasForeignKey(d => d.MeasureSettingCode).OnDelete(DeleteBehavior.Restrict);
        }
    }
}
