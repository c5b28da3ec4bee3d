/*
 * Maps CompetencyTypeSetting to a PMS-schema table keyed by CompetencyTypeSettingCode. Required
 * code columns link each row to a competency setting and a competency. Audit data comes from an
 * owned Audit object whose fields are stored as columns of the same table.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using SharedKernel.Global;
using SharedKernel.Global.Entities;
using SharedKernel.PMS;
using DAL.PMS.Entities.PerformanceSystem;

namespace DAL.PMS.DbConfiguration.PerformanceSystem
{
    public class CompetencyTypeSettingConfig : IEntityTypeConfiguration<Entities.PerformanceSystem.CompetencyTypeSetting>
    {
        public void Configure(EntityTypeBuilder<Entities.PerformanceSystem.CompetencyTypeSetting> builder)
        {
            builder.ToTable(nameof(CompetencyTypeSetting) + PluralSuffix.s, SchemaName.PMS);
            builder.HasKey(e => e.CompetencyTypeSettingCode);
            builder.Property(c => c.CompetencySettingCode).IsRequired(true);
            builder.Property(c => c.CompetencyCode).IsRequired(true);
            builder.Property(c => c.Weight);
            // Audit is declared as owned first, so the Navigation call below refers to an
            // ownership that already exists. Marking that navigation required makes Audit a
            // required dependent of the row.
            builder.OwnsOne(b => b.Audit);
            builder.Navigation(e => e.Audit).IsRequired(true);
            // Each repeated OwnsOne call reaches the same owned Audit. HasColumnName replaces EF's
            // default owned column name, which is prefixed with the navigation name, so the column
            // is plain CreatedBy.
            builder.OwnsOne(b => b.Audit).Property(b => b.CreatedBy).IsRequired(true).HasColumnName("CreatedBy");
            builder.OwnsOne(b => b.Audit).Property(b => b.ModifiedBy).IsRequired(false).HasColumnName("ModifiedBy");
            builder.OwnsOne(b => b.Audit).Property(b => b.CreationDate).HasColumnType(PropertiesDataTypeSQL.DataTypeDateTime).HasColumnName("CreationDate").IsRequired(true);
            builder.OwnsOne(b => b.Audit).Property(b => b.ModificationDate).HasColumnType(PropertiesDataTypeSQL.DataTypeDateTime).HasColumnName("ModificationDate").IsRequired(false);
            builder.HasOne(d => d.CompetencySetting).WithMany(r => r.CompetencyTypeSettings)
                    .HasForeignKey(d => d.CompetencySettingCode)
                    .OnDelete(DeleteBehavior.ClientSetNull);
            // The inverse collection on Competency is AppraisalCompetencyTypeSettings, not
            // CompetencyTypeSettings as on CompetencySetting.
            builder.HasOne(d => d.Competency).WithMany(r => r.AppraisalCompetencyTypeSettings)
                    .HasForeignKey(d => d.CompetencyCode)
                    .OnDelete(DeleteBehavior.ClientSetNull);
        }
    }
}
