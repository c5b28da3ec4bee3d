/*
 * Maps the CompetencyTypeEvaluation entity to a PMS-schema table for Entity Framework Core. Four
 * required code properties act as foreign keys to the sub-evaluation, competency setting,
 * competency type and rule records, and each of those principals exposes a
 * CompetencyTypeEvaluations collection back to it. Unlike the neighbouring configurations, the
 * creation fields here are plain properties, not an owned Audit object.
 */
using DAL.PMS.Entities.PerformanceSystem;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;
using SharedKernel.Global;
using SharedKernel.Global.Entities;
using SharedKernel.PMS;
using System.Data.Common;

namespace DAL.PMS.DbConfiguration.PerformanceSystem
{
    public class CompetencyTypeEvaluationConfig : IEntityTypeConfiguration<CompetencyTypeEvaluation>
    {
        public void Configure(EntityTypeBuilder<CompetencyTypeEvaluation> builder)
        {
            builder.ToTable(nameof(CompetencyTypeEvaluation) + PluralSuffix.s, SchemaName.PMS);
            builder.HasKey(e => e.CompetencyTypeEvaluationCode);
            builder.Property(c => c.AppraisalEmployeeSubEvaluationCode).IsRequired(true);
            builder.Property(c => c.CompetencySettingCode).IsRequired(true);
            builder.Property(c => c.CompetencyTypeCode).IsRequired(true);
            builder.Property(c => c.RouleCode).IsRequired(true);
            // No requirement is set, so whether the Weight column accepts nulls follows the
            // property's CLR type.
            builder.Property(c => c.Weight);
            builder.Property(c => c.CreatedBy).IsRequired(true).HasColumnName("CreatedBy");
            builder.Property(c => c.CreationDate).HasColumnType(PropertiesDataTypeSQL.DataTypeDateTime).HasColumnName("CreationDate");
            // ClientSetNull creates no cascade rule in the database. When a principal is deleted,
            // EF only nulls the key on dependents it is already tracking.
            builder.HasOne(d => (d).AppraisalEmployeeSubEvaluation).WithMany(r => r.CompetencyTypeEvaluations)
                    .HasForeignKey(d => d.AppraisalEmployeeSubEvaluationCode)
                    .OnDelete(DeleteBehavior.ClientSetNull);

            builder.HasOne(d => d.CompetencySetting).WithMany(r => r.CompetencyTypeEvaluations)
                    .HasForeignKey(d => d.CompetencySettingCode)
                    .OnDelete(DeleteBehavior.ClientSetNull);

            builder.HasOne(d => d.CompetencyType).WithMany(r => r.CompetencyTypeEvaluations)
                   .HasForeignKey(d => d.CompetencyTypeCode)
                   .OnDelete(DeleteBehavior.ClientSetNull);

            // The key property RouleCode does not match the CompetencyRule navigation's name, so
            // this explicit HasForeignKey is what joins them.
            builder.HasOne(d => d.CompetencyRule).WithMany(r => r.CompetencyTypeEvaluations)
                  .HasForeignKey(d => d.RouleCode)
                  .OnDelete(DeleteBehavior.ClientSetNull);
        }
    }
}
