/*
 * Maps MeasureSettingAssignationHistory to Trgt_MeasureSettingAssignationHistory in the Appraisal
 * schema. Its value columns and their required or optional rules are the same as those of
 * MeasureSettingAssignationConfig. Each row adds a required ActionDate and has its own key. It has
 * no owned Audit value.
 */
using SharedKernel.Global;
using SharedKernel.PMS;
using Microsoft.EntityFrameworkCore;
using DAL.PMS.Entities;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace DAL.PMS.DbConfiguration
{
    public class MeasureSettingAssignationHistoryConfig : IEntityTypeConfiguration<MeasureSettingAssignationHistory>
    {
        public void Configure(EntityTypeBuilder<MeasureSettingAssignationHistory> builder)
        {
            builder.ToTable("Trgt_MeasureSettingAssignationHistory", "Appraisal");

            builder.HasKey(e => e.MeasureSettingAssignationHistoryCode);
            // MeasureSettingCode and EmployeeCode are required plain columns, and this
            // configuration declares no relationship or foreign key for either of them.
            builder.Property(c => c.MeasureSettingCode).IsRequired();
            builder.Property(c => c.EmployeeCode).IsRequired();
            builder.Property(c => c.ContributionRate).IsRequired();
            builder.Property(c => c.Sequence).IsRequired();
            builder.Property(c => c.NumericTargetValue).IsRequired(false);
            builder.Property(c => c.NumericLowerValue).IsRequired(false);
            builder.Property(c => c.NumericUpperValue).IsRequired(false);
            builder.Property(c => c.DateTargetValue).HasColumnType(PropertiesDataTypeSQL.DataTypeDate).IsRequired(false);
            builder.Property(c => c.DateLowerValue).HasColumnType(PropertiesDataTypeSQL.DataTypeDate).IsRequired(false);
            builder.Property(c => c.DateUpperValue).HasColumnType(PropertiesDataTypeSQL.DataTypeDate).IsRequired(false);

            // ActionDate uses the shared datetime SQL type and keeps the time of day, unlike the
            // date-only bound columns above.
            builder.Property(b => b.ActionDate).HasColumnType(PropertiesDataTypeSQL.DataTypeDateTime).IsRequired();
        }
    }
}
