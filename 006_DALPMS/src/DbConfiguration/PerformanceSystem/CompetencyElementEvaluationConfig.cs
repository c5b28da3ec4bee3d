/*
 * Maps one element-level score within a competency evaluation to the
 * PMS.CompetencyElementEvaluations table for EF Core. The key is the row's own code. The parent
 * codes, result, evaluator and date are required, and both free-text comments are optional and
 * length-capped. Each row belongs to one CompetencyEvaluation and one CompetencyElement. Both
 * links use Restrict, so the database refuses to delete either parent while rows here still point
 * to it.
 */
using DAL.PMS.Entities.PerformanceSystem;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using SharedKernel.Global;
using SharedKernel.PMS;

namespace DAL.PMS.DbConfiguration.PerformanceSystem
{
    public class CompetencyElementEvaluationConfig : IEntityTypeConfiguration<CompetencyElementEvaluation>
    {
        public void Configure(EntityTypeBuilder<CompetencyElementEvaluation> builder)
        {
            builder.ToTable("CompetencyElementEvaluations", "PMS");
            #region Primary Key

            builder.HasKey(e => e.CompetencyElementEvaluationCode);

            #endregion

            #region Columns

            builder.Property(c => c.CompetencyEvaluationCode).IsRequired();
            builder.Property(c => c.CompetencyElementCode).IsRequired();
            builder.Property(c => c.Result).IsRequired();
            // IsRequired(false) makes the column nullable, so a score can be saved without a
            // comment. Because the length comes from a shared constant, changing that constant
            // resizes this column on the next migration.
            builder.Property(c => c.Comment).IsRequired(false).HasMaxLength(PropertiesLengthFields._500_);
            // No rule is given here, so nullability and column type follow EF Core conventions for
            // the property's CLR type.
            builder.Property(c => c.EmployeeOpinionStatus);
            builder.Property(c => c.EmployeeComment).IsRequired(false).HasMaxLength(PropertiesLengthFields._500_);
            builder.Property(c => c.EvaluationBy).IsRequired();
            builder.Property(c => c.EvaluationDate)
                    .IsRequired()
                    .HasColumnType(PropertiesDataTypeSQL.DataTypeDateTime);

            #endregion
            
            #region Relationships

            // CompetencyElementEvaluation -> CompetencyEvaluation (Many-to-One)
            builder.HasOne(d => d.CompetencyEvaluation)
                .WithMany(r => r.CompetencyElementEvaluations)
                .HasForeignKey(d => d.CompetencyEvaluationCode)
                .OnDelete(DeleteBehavior.Restrict);

            // CompetencyElementEvaluation -> CompetencyElement (Many-to-One)
            builder.HasOne(d => d.CompetencyElement)
                .WithMany(r => r.CompetencyElementEvaluations)
                .HasForeignKey(d => d.CompetencyElementCode)
                .OnDelete(DeleteBehavior.Restrict);

            #endregion
        }
    }
}
