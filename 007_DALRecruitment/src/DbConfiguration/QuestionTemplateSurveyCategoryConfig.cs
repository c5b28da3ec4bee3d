/*
 * Maps QuestionTemplateSurveyCategory as a join table between question templates and survey
 * categories in the model's default schema. It has no surrogate key.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using DAL.Recruitment.Entities;

namespace DAL.Recruitment.DbConfiguration
{
    /// <summary>
    /// Database table configuration for the QuestionTemplateSurveyCategory entity.
    /// </summary>
    public class QuestionTemplateSurveyCategoryConfig : IEntityTypeConfiguration<QuestionTemplateSurveyCategory>
    {
        public void Configure(EntityTypeBuilder<QuestionTemplateSurveyCategory> entity)
        {
            entity.ToTable("QuestionTemplateSurveyCategory");

            // The composite key admits each category–template pair once, so saving a duplicate
            // pair fails. Key columns cannot be null, so by convention both relationships are
            // required and deletes cascade.
            entity.HasKey(e => new { e.SurveyCategoryCode,e.QuestionTemplateCode });

            // WithMany() takes no lambda because SurveyCategory exposes no collection of these
            // rows.
            entity.HasOne<SurveyCategory>(e => e.SurveyCategory)
                .WithMany()
                .HasForeignKey(e => e.SurveyCategoryCode);

            entity.HasOne<QuestionTemplate>(e => e.QuestionTemplate).WithMany(st => st.QuestionTemplateSurveyCategory)
                .HasForeignKey(e => e.QuestionTemplateCode);
        }
    }
}
