/*
 * Maps CompetencyTypeSettingDetail to a PMS-schema table. Each row is a child of a competency-type
 * setting and also points to an evaluation type. Audit fields come from an owned Audit object
 * flattened into this table under plain column names, set up the same way as for
 * CompetencyTypeSetting.
 */
using DAL.PMS.Entities.PerformanceSystem;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using SharedKernel.Global;
using SharedKernel.Global.Entities;
using SharedKernel.PMS;

namespace DAL.PMS.DbConfiguration.PerformanceSystem
{
    public class CompetencyTypeSettingDetailConfig : IEntityTypeConfiguration<CompetencyTypeSettingDetail>
    {
        public void Configure(EntityTypeBuilder<CompetencyTypeSettingDetail> builder)
        {
            builder.ToTable(nameof(CompetencyTypeSettingDetail) + PluralSuffix.s, SchemaName.PMS);
            builder.HasKey(e => e.CompetencyTypeSettingDetailCode);
            builder.Property(c => c.EvaluationTypeCode).IsRequired(true);
            builder.Property(c => c.EffectInEvaluation).IsRequired(true);
            // The comment column's length is capped by a shared length constant. No requirement is
            // set, so its nullability follows the property's CLR type.
            builder.Property(c => c.DegreeMandatoryComment).HasMaxLength(PropertiesLengthFields._20_);
            builder.OwnsOne(b => b.Audit);
            builder.Navigation(e => e.Audit).IsRequired(true);
            builder.OwnsOne(b => b.Audit).Property(b => b.CreatedBy).IsRequired(true).HasColumnName("CreatedBy");
            builder.OwnsOne(b => b.Audit).Property(b => b.ModifiedBy).IsRequired(false).HasColumnName("ModifiedBy");
            builder.OwnsOne(b => b.Audit).Property(b => b.CreationDate).HasColumnType(PropertiesDataTypeSQL.DataTypeDateTime).HasColumnName("CreationDate").IsRequired(true);
            builder.OwnsOne(b => b.Audit).Property(b => b.ModificationDate).HasColumnType(PropertiesDataTypeSQL.DataTypeDateTime).HasColumnName("ModificationDate").IsRequired(false);
            // CompetencyTypeSettingCode has no explicit IsRequired above. This relationship only
            // declares it as the foreign key, so its nullability, and whether the link is
            // required, come from the property type.
            builder.HasOne(d => d.CompetencyTypeSetting).WithMany(r => r.CompetencyTypeSettingDetails)
                    .HasForeignKey(d => d.CompetencyTypeSettingCode)
                    .OnDelete(DeleteBehavior.ClientSetNull);
            builder.HasOne(d => d.EvaluationType).WithMany(r => r.CompetencyTypeSettingDetails)
                    .HasForeignKey(d => d.EvaluationTypeCode)
                    .OnDelete(DeleteBehavior.ClientSetNull);
        }
    }
}
