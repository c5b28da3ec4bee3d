/*
 * Maps EvaluationTrack to a PMS-schema table. It sets required names, a required MaximumDays and
 * IndicatorTypeCode, and a SendToEmployeesOpinion flag with a database default, plus the same
 * owned Audit columns used by the other PMS configurations.
 */
using DAL.PMS.Entities.PerformanceSystem;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using SharedKernel.Global;
using SharedKernel.Global.Entities;
using SharedKernel.PMS;

namespace DAL.PMS.DbConfiguration.PerformanceSystem
{
    public class EvaluationTrackConfig : IEntityTypeConfiguration<Entities.PerformanceSystem.EvaluationTrack>
    {
        public void Configure(EntityTypeBuilder<Entities.PerformanceSystem.EvaluationTrack> builder)
        {
            // No plural suffix is appended here, unlike the sibling configurations, so the table
            // takes exactly the type name.
            builder.ToTable($"{nameof(EvaluationTrack)}", SchemaName.PMS);
            builder.HasKey(e => e.EvaluationTrackCode);
            builder.Property(c => c.Name).IsRequired(true).HasMaxLength(PropertiesLengthFields.NameMaxLength);
            builder.Property(c => c.Arabic_Name).IsRequired(true).HasMaxLength(PropertiesLengthFields.Arabic_NameMaxLength);
            // EF leaves a property out of an insert when it holds its CLR default and lets the
            // database default fill it. For a bool that default is false, which matches the value
            // set here.
            builder.Property(c => c.SendToEmployeesOpinion).HasDefaultValue(false);
            builder.Property(c => c.MaximumDays).IsRequired(true);
            builder.Property(c => c.IndicatorTypeCode).IsRequired(true);
            builder.OwnsOne(b => b.Audit);
            builder.Navigation(e => e.Audit).IsRequired(true);
            builder.OwnsOne(b => b.Audit).Property(b => b.CreatedBy).IsRequired(true).HasColumnName("CreatedBy");
            builder.OwnsOne(b => b.Audit).Property(b => b.ModifiedBy).IsRequired(false).HasColumnName("ModifiedBy");
            builder.OwnsOne(b => b.Audit).Property(b => b.CreationDate).HasColumnType(PropertiesDataTypeSQL.DataTypeDateTime).HasColumnName("CreationDate").IsRequired(true);
            builder.OwnsOne(b => b.Audit).Property(b => b.ModificationDate).HasColumnType(PropertiesDataTypeSQL.DataTypeDateTime).HasColumnName("ModificationDate").IsRequired(false);
        }
    }
}
