/*
 * Maps one competency scored inside a competency-type evaluation to the PMS.CompetencyEvaluations
 * table. Each row points to a CompetencyTypeEvaluation, a CompetencyTypeSetting and a Competency.
 * All three links use Restrict, so none of those parents can be deleted by cascade while rows here
 * reference them. Element scores and course rows in the neighbouring mappings hang off this row
 * through CompetencyEvaluationCode.
 */
using DAL.PMS.Entities.PerformanceSystem;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
namespace DAL.PMS.DbConfiguration.PerformanceSystem
{
    public class CompetencyEvaluationConfig : IEntityTypeConfiguration<CompetencyEvaluation>
    {
        public void Configure(EntityTypeBuilder<CompetencyEvaluation> builder)
        {
            builder.ToTable("CompetencyEvaluations", "PMS");
            #region Primary Key

            builder.HasKey(e => e.CompetencyEvaluationCode);

            #endregion

            #region Columns

            builder.Property(c => c.CompetencyTypeEvaluationCode).IsRequired();
            builder.Property(c => c.CompetencyTypeSettingCode).IsRequired();
            // CompetencyCode is not marked required. Whether the Competency link is optional
            // therefore depends on whether the property's CLR type is nullable.
            builder.Property(c => c.CompetencyCode);
            // Weight is left to conventions, so its column type and nullability come from its CLR
            // type.
            builder.Property(c => c.Weight);

            #endregion
            
            #region Relationships

            // CompetencyEvaluation -> CompetencyTypeEvaluation (Many-to-One)
            builder.HasOne(d => d.CompetencyTypeEvaluation)
                .WithMany(r => r.CompetencyEvaluations)
                .HasForeignKey(d => d.CompetencyTypeEvaluationCode)
                .OnDelete(DeleteBehavior.Restrict);
            
            // CompetencyEvaluation -> CompetencyTypeSetting (Many-to-One)
            builder.HasOne(d => d.CompetencyTypeSetting)
                .WithMany(r => r.CompetencyEvaluations)
                .HasForeignKey(d => d.CompetencyTypeSettingCode)
                .OnDelete(DeleteBehavior.Restrict);

            // CompetencyEvaluation -> Competency (Many-to-One)
            builder.HasOne(d => d.Competency)
                .WithMany(r => r.CompetencyEvaluations)
                .HasForeignKey(d => d.CompetencyCode)
                .OnDelete(DeleteBehavior.Restrict);

            #endregion
        }
    }
}
