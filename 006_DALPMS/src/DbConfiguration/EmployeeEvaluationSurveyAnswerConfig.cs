/*
 * Maps an employee's survey answer to PMS.EmployeeEvaluationSurveyAnswers and links it to three
 * parents: the question template, the sub-evaluation and the appraisal-setting question it
 * answers. All three links use ClientSetNull with named constraints, so deleting a parent leaves
 * answers in place. For answers EF is tracking, it only clears their foreign key.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

using DAL.PMS.Entities;

namespace DAL.PMS.DbConfiguration;

public class EmployeeEvaluationSurveyAnswerConfig : IEntityTypeConfiguration<EmployeeEvaluationSurveyAnswer>
{

    public void Configure(EntityTypeBuilder<EmployeeEvaluationSurveyAnswer> builder)
    {

        builder.ToTable("EmployeeEvaluationSurveyAnswers", "PMS");

        builder.HasKey(e => e.EmployeeEvaluationSurveyAnswerCode);

        // The column is required, but an insert that leaves it out gets the server's current time
        // from GETDATE().
        builder.Property(e => e.EvaluationDate)
            .HasColumnName("EvaluationDate")
            .IsRequired()
            .HasDefaultValueSql("GETDATE()");

        // The reference navigation is named QuestionTemplates and the back-collection on the
        // template is EmployeeEvaluationSurveyAnswers.
        builder.HasOne(d => d.QuestionTemplates)
            .WithMany(q => q.EmployeeEvaluationSurveyAnswers)
            .HasForeignKey(d => d.QuestionTemplateCode)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_PMS_EmployeeEvaluationSurveyAnswer_QuestionTemplate");

        // Links the answer to the sub-evaluation it was given in, through SubEvaluationCode.
        builder.HasOne(d => d.SubEvaluations)
            .WithMany(s => s.EmployeeEvaluationSurveyAnswers)
            .HasForeignKey(d => d.SubEvaluationCode)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_PMS_EmployeeEvaluationSurveyAnswer_SubEvaluation");

        // Links the answer to the appraisal-setting question it answers, through
        // AppraisalSettingDetailQuestionCode.
        builder.HasOne(d => d.AppraisalSettingDetailQuestions)
            .WithMany(s => s.EmployeeEvaluationSurveyAnswers)
            .HasForeignKey(d => d.AppraisalSettingDetailQuestionCode)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_PMS_EmployeeEvaluationSurveyAnswer_AppraisalSettingDetailQuestion");

    }
}
