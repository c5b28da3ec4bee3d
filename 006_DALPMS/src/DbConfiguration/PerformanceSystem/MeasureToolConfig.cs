/*
 * Maps MeasureTool to the MeasureTools table in the PMS schema, with required bilingual names, the
 * same owned Audit columns used by GoalType and KPIElement, and a restricted link to its
 * MeasureToolType through MeasureTypeCode. KPIElements point at this table through
 * MeasureToolCode.
 */
using DAL.PMS.Entities.PerformanceSystem;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using SharedKernel.Global;
using SharedKernel.PMS;

namespace DAL.PMS.DbConfiguration.PerformanceSystem
{
  public class MeasureToolConfig:IEntityTypeConfiguration<MeasureTool>
    {
        public void Configure(EntityTypeBuilder<MeasureTool> builder)
        {
            builder.ToTable("MeasureTools", "PMS");

            // Primary Key
            builder.HasKey(e => e.MeasureToolCode);
            builder.Property(c => c.Name).IsRequired().HasMaxLength(PropertiesLengthFields.NameMaxLength);
            builder.Property(c => c.Arabic_Name).IsRequired().HasMaxLength(PropertiesLengthFields.Arabic_NameMaxLength);

            builder.OwnsOne(b => b.Audit);
            // Marking the Audit navigation required lets CreatedBy and CreationDate be
            // non-nullable columns, and each MeasureTool is expected to carry an Audit instance
            // when saved.
            builder.Navigation(e => e.Audit).IsRequired();
            builder.OwnsOne(b => b.Audit).Property(b => b.CreatedBy).HasColumnName("CreatedBy").IsRequired();
            builder.OwnsOne(b => b.Audit).Property(b => b.ModifiedBy).HasColumnName("ModifiedBy").IsRequired(false);
            builder.OwnsOne(b => b.Audit).Property(b => b.CreationDate).HasColumnType(PropertiesDataTypeSQL.DataTypeDateTime).HasColumnName("CreationDate").IsRequired();
            builder.OwnsOne(b => b.Audit).Property(b => b.ModificationDate).HasColumnType(PropertiesDataTypeSQL.DataTypeDateTime).HasColumnName("ModificationDate").IsRequired(false);

            // Restrict stops a tool type that still has tools from being deleted.
            builder.HasOne(d => d.MeasureToolType)
                .WithMany(r => r.MeasureTools)
                .HasForeignKey(d => d.MeasureTypeCode)
                .OnDelete(DeleteBehavior.Restrict);


        }
    }
}
