/*
 * Maps single answers to Survey.EmployeeSurveyQuestionAnswer. Each row ties together an employee
 * survey, its survey, a question template and optionally a survey category, and carries an audit
 * block stored as plain columns on the same row. Every link uses Restrict, so none of the
 * referenced rows can be deleted while answers still point at them.
 */
using SharedKernel.Global;
using SharedKernel.Global.Entities;
using DAL.AdditionalHR.Entities;
using DAL.AdditionalHR.Entities.Survey;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using System;

namespace DAL.AdditionalHR.DbConfiguration.Survey
{
    // This page is responsible in configuring every properties as Key - FK - Navigation properties and Nullable or Not 
    public class EmployeeSurveyQuestionAnswerConfig : IEntityTypeConfiguration<EmployeeSurveyQuestionAnswer>
    {

        public void Configure(EntityTypeBuilder<EmployeeSurveyQuestionAnswer> entity)
        {
            entity.ToTable("EmployeeSurveyQuestionAnswer", "Survey");
            entity.HasKey(c => c.EmployeeSurveyQuestionAnswerCode);

            // Only the length is capped here, at 500 characters; whether the text may be null is
            // left to conventions.
            entity.Property(c => c.AnswerText)
                .HasMaxLength(500);

            entity.HasOne(s => s.Survey)
                .WithMany(s => s.EmployeeSurveyQuestionAnswer)
                .HasForeignKey(s => s.SurveyCode)
                .OnDelete(DeleteBehavior.Restrict);

            entity.HasOne(s => s.QuestionTemplate)
                .WithMany()
                .HasForeignKey(s => s.QuestionTemplateCode)
                .OnDelete(DeleteBehavior.Restrict);

            entity.HasOne(s => s.EmployeeSurvey)
                .WithMany(s => s.EmployeeSurveyQuestionAnswer)
                .HasForeignKey(s => s.EmployeeSurveyCode)
                .OnDelete(DeleteBehavior.Restrict)
                .OnDelete(DeleteBehavior.Restrict);

            // The category link is optional, so SurveyCategoryCode may be null for answers not
            // grouped under a category.
            entity.HasOne(s => s.SurveyCategory)
                    .WithMany(s => s.EmployeeSurveyQuestionAnswer)
                    .HasForeignKey(s => s.SurveyCategoryCode)
                    .IsRequired(false)
                    .OnDelete(DeleteBehavior.Restrict);

            // Audit is an owned type, so its values live in this table rather than in a separate
            // one, and each later OwnsOne call refines this same owned mapping.
            entity.OwnsOne<CreateModify>(b => b.Audit);

            entity.Navigation(e => e.Audit)
                .IsRequired();

            // Explicit column names replace EF's default Audit_ prefix. Creator and creation date
            // are required, while the modification pair below stays nullable.
            entity.OwnsOne(b => b.Audit)
                .Property(b => b.CreatedBy)
                .IsRequired()
                .HasColumnName("CreatedBy");

            entity.OwnsOne(b => b.Audit)
                .Property(b => b.ModifiedBy)
                .IsRequired(false)
                .HasColumnName("ModifiedBy");

            entity.OwnsOne(b => b.Audit)
                .Property(b => b.CreationDate)
                .IsRequired()
                .HasColumnType(PropertiesDataTypeSQL.DataTypeDateTime)
                .HasColumnName("CreationDate");

            entity.OwnsOne(b => b.Audit)
                .Property(b => b.ModificationDate)
                .IsRequired(false)
                .HasColumnType(PropertiesDataTypeSQL.DataTypeDateTime)
                .HasColumnName("ModificationDate");

        }
    }
}
