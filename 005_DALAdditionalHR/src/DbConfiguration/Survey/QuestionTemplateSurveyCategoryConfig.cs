/*
 * Maps the join between survey categories and question templates to QuestionTemplateSurveyCategory
 * in the model's default schema.
 */
using DAL.AdditionalHR.Entities;
using DAL.AdditionalHR.Entities.Survey;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using System;

namespace DAL.AdditionalHR.DbConfiguration.Survey
{
    //This class is responsible in configuring every properties as Key - FK - Navigation properties and Nullable or Not
    internal class QuestionTemplateSurveyCategoryConfig : IEntityTypeConfiguration<QuestionTemplateSurveyCategory>
    {
        public void Configure(EntityTypeBuilder<QuestionTemplateSurveyCategory> entity)
        {
            entity.ToTable("QuestionTemplateSurveyCategory");
            // The key is the pair itself, with SurveyCategoryCode first, so a link such as
            // category 3 with template 7 can be stored only once.
            entity.HasKey(e => new { e.SurveyCategoryCode, e.QuestionTemplateCode });

            // Neither principal exposes a collection of these rows, and Restrict stops deleting a
            // category or template that is still linked here.
            entity.HasOne(t => t.SurveyCategory)
                .WithMany()
                .HasForeignKey(t => t.SurveyCategoryCode)
                .OnDelete(DeleteBehavior.Restrict);

            entity.HasOne(s => s.QuestionTemplate)
                    .WithMany()
                    .HasForeignKey(s => s.QuestionTemplateCode)
                    .OnDelete(DeleteBehavior.Restrict);
        }
    }
}
