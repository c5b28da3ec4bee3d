/*
 * Places SurveyQuestion in the Survey schema and links each question to a question template, a
 * survey category and a survey. All three links use Restrict, so removing a principal does not
 * alter or remove its questions.
 */
using DAL.AdditionalHR.Entities.Survey;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace DAL.AdditionalHR.DbConfiguration.Survey 
{
    public class SurveyQuestionConfig : IEntityTypeConfiguration<SurveyQuestion>
    {
        public void Configure(EntityTypeBuilder<SurveyQuestion> entity)
        {
            entity.ToTable("SurveyQuestion", "Survey");
            entity.HasKey(e => e.SurveyQuestionCode);
            // Because of Restrict, deleting a template, category or survey that questions here
            // still reference fails and leaves those questions unchanged.
            entity.HasOne(s => s.QuestionTemplate)
             .WithMany()
             .HasForeignKey(s => s.QuestionTemplateCode)
             .OnDelete(DeleteBehavior.Restrict);

            entity.HasOne(s => s.SurveyCategory)
            .WithMany(c => c.SurveyQuestions)
            .HasForeignKey(s => s.SurveyCategoryCode)
            .OnDelete(DeleteBehavior.Restrict);

            entity.HasOne(s => s.Survey)
            .WithMany(s =>s.SurveyQuestions)
            .HasForeignKey(s => s.SurveyCode)
            .OnDelete(DeleteBehavior.Restrict);
        }
    }
}
