/*
 * Maps CompetencyType to PMS.CompetencyTypes, where each type has required English and Arabic
 * names, optional Arabic and English descriptions and a required link to one CompetencyRule. Audit
 * fields are stored as columns of the same table through the owned Audit type.
 */
using DAL.PMS.Entities;
using DAL.PMS.Entities.PerformanceSystem;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using SharedKernel.Global;
using SharedKernel.Global.Entities;
using SharedKernel.PMS;

namespace DAL.PMS.DbConfiguration.PerformanceSystem
{
    public class CompetencyTypeConfig : IEntityTypeConfiguration<CompetencyType>
    {
        public void Configure(EntityTypeBuilder<CompetencyType> builder)
        {

            builder.ToTable("CompetencyTypes", "PMS");

            builder.HasKey(e => e.CompetencyTypeCode);
            builder.Property(c => c.Name).IsRequired().HasMaxLength(PropertiesLengthFields.NameMaxLength);
            builder.Property(c => c.Arabic_Name).IsRequired().HasMaxLength(PropertiesLengthFields.Arabic_NameMaxLength);
            builder.Property(e => e.CompetencyRuleCode).IsRequired();
            // Descriptions may be null but are capped at the shared _500_ length constant.
            builder.Property(c => c.DescriptionAr).IsRequired(false).HasMaxLength(PropertiesLengthFields._500_);
            builder.Property(c => c.DescriptionEn).IsRequired(false).HasMaxLength(PropertiesLengthFields._500_);

            //Audit
            builder.OwnsOne(b => b.Audit);
            builder.Navigation(e => e.Audit).IsRequired();
            // Each repeated OwnsOne call configures the same owned Audit type, adding one property
            // mapping per line.
            builder.OwnsOne(b => b.Audit).Property(b => b.CreatedBy).HasColumnName("CreatedBy").IsRequired();
            builder.OwnsOne(b => b.Audit).Property(b => b.ModifiedBy).HasColumnName("ModifiedBy").IsRequired(false);
            builder.OwnsOne(b => b.Audit).Property(b => b.CreationDate).HasColumnName("CreationDate").IsRequired().HasColumnType(PropertiesDataTypeSQL.DataTypeDateTime);
            builder.OwnsOne(b => b.Audit).Property(b => b.ModificationDate).HasColumnName("ModificationDate").IsRequired(false).HasColumnType(PropertiesDataTypeSQL.DataTypeDateTime);

            // CompetencyRuleCode is required, so this relationship is required; Restrict keeps a
            // rule that still has types from being deleted.
            builder.HasOne(d => d.CompetencyRule)
                    .WithMany(r => r.CompetencyTypes)
                    .HasForeignKey(d => d.CompetencyRuleCode)
                    .OnDelete(DeleteBehavior.Restrict);
        }
    }
}
