/*
 * Maps CompetencySetting to PMS.CompetencySettings, linking each setting to an appraisal setting
 * detail, a competency type and a competency rule, with a weight and owned audit columns. Detail
 * and type codes are required. The rule code and weight are given no explicit requiredness, so
 * their nullability follows their CLR types.
 */
using DAL.PMS.Entities;
using DAL.PMS.Entities.PerformanceSystem;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using SharedKernel.Global;
using SharedKernel.Global.Entities;


namespace DAL.PMS.DbConfiguration.PerformanceSystem
{
    public class CompetencySettingConfig : IEntityTypeConfiguration<CompetencySetting>
    {
        public void Configure(EntityTypeBuilder<CompetencySetting> builder)
        {

            builder.ToTable("CompetencySettings", "PMS");
            
            builder.HasKey(e => e.CompetencySettingCode);

            builder.Property(c => c.AppraisalSettingDetailCode).IsRequired();
            builder.Property(c => c.CompetencyTypeCode).IsRequired();
            // Listed without options, so a missing rule code is allowed only if the property type
            // is nullable; the CompetencyRule relationship below then becomes optional as well.
            builder.Property(c => c.CompetencyRuleCode);
            builder.Property(c => c.Weight);

            //Audit
            builder.OwnsOne(b => b.Audit);
            // Marks the owned Audit as a required dependent, so its required columns such as
            // CreatedBy and CreationDate are created as NOT NULL in the shared table.
            builder.Navigation(e => e.Audit).IsRequired();
            builder.OwnsOne(b => b.Audit).Property(b => b.CreatedBy).HasColumnName("CreatedBy").IsRequired();
            builder.OwnsOne(b => b.Audit).Property(b => b.ModifiedBy).HasColumnName("ModifiedBy").IsRequired(false);
            builder.OwnsOne(b => b.Audit).Property(b => b.CreationDate).HasColumnName("CreationDate").IsRequired().HasColumnType(PropertiesDataTypeSQL.DataTypeDateTime);
            builder.OwnsOne(b => b.Audit).Property(b => b.ModificationDate).HasColumnName("ModificationDate").IsRequired(false).HasColumnType(PropertiesDataTypeSQL.DataTypeDateTime);



            builder.HasOne(d => d.AppraisalSettingDetail)
                    .WithMany(r => r.AppraisalCompetencySettings)
                    .HasForeignKey(d => d.AppraisalSettingDetailCode)
                    .OnDelete(DeleteBehavior.Restrict);

            builder.HasOne(d => d.CompetencyType)
                    .WithMany(r => r.AppraisalCompetencySettings)
                    .HasForeignKey(d => d.CompetencyTypeCode)
                    .OnDelete(DeleteBehavior.Restrict);

            // All three parents use Restrict: a detail, type or rule that still has settings
            // cannot be deleted, and nothing cascades.
            builder.HasOne(d => d.CompetencyRule)
                    .WithMany(r => r.AppraisalCompetencySettings)
                    .HasForeignKey(d => d.CompetencyRuleCode)
                    .OnDelete(DeleteBehavior.Restrict);


        }
    }
}
