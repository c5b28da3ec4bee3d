/*
 * Maps the join between survey types and question templates to QuestionTemplateSurveyType in the
 * model's default schema, so a template can be linked to several survey types.
 */
using DAL.AdditionalHR.Entities;
using DAL.AdditionalHR.Entities.Survey;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using System;

namespace DAL.AdditionalHR.DbConfiguration.Survey
{
    //This class is responsible in configuring every properties as Key - FK - Navigation properties and Nullable or Not
    public class QuestionTemplateSurveyTypeConfig : IEntityTypeConfiguration<QuestionTemplateSurveyType>
    {
        public void Configure(EntityTypeBuilder<QuestionTemplateSurveyType> entity)
        {
            entity.ToTable("QuestionTemplateSurveyType");
            // The primary key is the pair itself, so linking template 7 to type 2 a second time is
            // rejected.
            entity.HasKey(e => new { e.SurveyTypeCode, e.QuestionTemplateCode });

            // Restrict on both links keeps a survey type or template from being deleted while it
            // is linked here.
            entity.HasOne(t => t.SurveyType)
                .WithMany()
                .HasForeignKey(t => t.SurveyTypeCode)
                .OnDelete(DeleteBehavior.Restrict);

            entity.HasOne(s => s.QuestionTemplate)
                    .WithMany()
                    .HasForeignKey(s => s.QuestionTemplateCode)
                    .OnDelete(DeleteBehavior.Restrict);

        }
    }
}
