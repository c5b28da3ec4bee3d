/*
 * Maps QuestionTemplateSurveyType as a join table between question templates and survey types in
 * the model's default schema. It has no surrogate key.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using DAL.Recruitment.Entities;

namespace DAL.Recruitment.DbConfiguration
{
    /// <summary>
    /// Database table configuration for the QuestionTemplateSurveyType entity.
    /// </summary>
    public class QuestionTemplateSurveyTypeConfig : IEntityTypeConfiguration<QuestionTemplateSurveyType>
    {
        public void Configure(EntityTypeBuilder<QuestionTemplateSurveyType> entity)
        {
            entity.ToTable("QuestionTemplateSurveyType");

            // Each type–template pair can exist only once. Being key parts, both columns are
            // non-null, so EF treats both relationships as required and cascades deletes by
            // convention.
            entity.HasKey(e => new { e.SurveyTypeCode,e.QuestionTemplateCode });

            // SurveyType has no navigation back to these rows, hence the empty WithMany().
            entity.HasOne<SurveyType>(e => e.SurveyType)
                .WithMany()
                .HasForeignKey(e => e.SurveyTypeCode);

            entity.HasOne<QuestionTemplate>(e => e.QuestionTemplate).WithMany(st => st.QuestionTemplateSurveyType)
                .HasForeignKey(e => e.QuestionTemplateCode);
        }
    }
}
