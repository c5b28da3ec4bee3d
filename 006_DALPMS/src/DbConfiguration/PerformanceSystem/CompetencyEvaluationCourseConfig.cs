/*
 * Maps a course recorded against a competency evaluation to the PMS.CompetencyEvaluationCourses
 * table, keyed by the row's own code. The parent evaluation code, course text, evaluator and date
 * are required, while the comment is optional. The parent link uses Restrict, so an evaluation
 * that still has courses cannot be removed by a cascading delete.
 */
using DAL.PMS.Entities.PerformanceSystem;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using SharedKernel.Global;
using SharedKernel.PMS;

namespace DAL.PMS.DbConfiguration.PerformanceSystem
{
    public class CompetencyEvaluationCourseConfig : IEntityTypeConfiguration<CompetencyEvaluationCourse>
    {
        public void Configure(EntityTypeBuilder<CompetencyEvaluationCourse> builder)
        {
            builder.ToTable("CompetencyEvaluationCourses", "PMS");
            #region Primary Key

            builder.HasKey(e => e.CompetencyEvaluationCourseCode);

            #endregion

            #region Columns

            builder.Property(c => c.CompetencyEvaluationCode).IsRequired();
            // The course is stored as required text, and its column size comes from the shared
            // length constant.
            builder.Property(c => c.Course).IsRequired().HasMaxLength(PropertiesLengthFields._200_);
            builder.Property(c => c.Comment).IsRequired(false).HasMaxLength(PropertiesLengthFields._500_);
            builder.Property(c => c.EvaluationBy).IsRequired();
            builder.Property(c => c.EvaluationDate)
                    .IsRequired()
                    .HasColumnType(PropertiesDataTypeSQL.DataTypeDateTime);

            #endregion
            
            #region Relationships

            // CompetencyEvaluationCourse -> CompetencyEvaluation (Many-to-One)
            builder.HasOne(d => d.CompetencyEvaluation)
                .WithMany(r => r.CompetencyEvaluationCourses)
                .HasForeignKey(d => d.CompetencyEvaluationCode)
                .OnDelete(DeleteBehavior.Restrict);

            #endregion
        }
    }
}
