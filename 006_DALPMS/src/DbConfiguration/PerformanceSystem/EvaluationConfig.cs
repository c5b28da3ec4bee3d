/*
 * Maps the Evaluation entity to a PMS-schema table keyed by EvaluationCode, with required English
 * and Arabic names whose lengths are capped by shared constants. No relationships are configured
 * here. Audit data is an owned Audit object whose four fields are stored as plain-named columns of
 * the same table.
 */
using DAL.PMS.Entities.PerformanceSystem;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using SharedKernel.Global;
using SharedKernel.Global.Entities;
using SharedKernel.PMS;

namespace DAL.PMS.DbConfiguration.PerformanceSystem
{
    public class EvaluationConfig : IEntityTypeConfiguration<Entities.PerformanceSystem.Evaluation>
    {
        public void Configure(EntityTypeBuilder<Entities.PerformanceSystem.Evaluation> builder)
        {
            builder.ToTable(nameof(Evaluation) + PluralSuffix.s, SchemaName.PMS);
            builder.HasKey(e => e.EvaluationCode);
            // IsRequired(true) makes the column non-nullable even if the string property could
            // hold null.
            builder.Property(c => c.Name).IsRequired(true).HasMaxLength(PropertiesLengthFields.NameMaxLength);
            builder.Property(c => c.Arabic_Name).IsRequired(true).HasMaxLength(PropertiesLengthFields.Arabic_NameMaxLength);
            builder.OwnsOne(b => b.Audit);
            builder.Navigation(e => e.Audit).IsRequired(true);
            builder.OwnsOne(b => b.Audit).Property(b => b.CreatedBy).IsRequired(true).HasColumnName("CreatedBy");
            builder.OwnsOne(b => b.Audit).Property(b => b.ModifiedBy).IsRequired(false).HasColumnName("ModifiedBy");
            // CreationDate is non-nullable and ModificationDate nullable. Both use the shared SQL
            // date-time type constant in place of EF's default mapping.
            builder.OwnsOne(b => b.Audit).Property(b => b.CreationDate).HasColumnType(PropertiesDataTypeSQL.DataTypeDateTime).HasColumnName("CreationDate").IsRequired(true);
            builder.OwnsOne(b => b.Audit).Property(b => b.ModificationDate).HasColumnType(PropertiesDataTypeSQL.DataTypeDateTime).HasColumnName("ModificationDate").IsRequired(false);

        }
    }
}
