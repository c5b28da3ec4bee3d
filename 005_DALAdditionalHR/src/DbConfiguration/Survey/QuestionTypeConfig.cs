/*
 * Maps question types to Rec_QuestionType in dbo, keyed by QuestionTypeCode, with both the English
 * and Arabic names required and limited to 100 characters each.
 */
using DAL.AdditionalHR.Entities;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace DAL.AdditionalHR.DbConfiguration.Survey
{
    public class QuestionTypeConfig : IEntityTypeConfiguration<QuestionType>
    {
        public void Configure(EntityTypeBuilder<QuestionType> builder)
        {
            builder.ToTable("Rec_QuestionType", "dbo");
            builder.HasKey(c => c.QuestionTypeCode);
            builder.Property(c => c.Name).IsRequired().HasMaxLength(100);
            builder.Property(c => c.Arabic_Name).IsRequired().HasMaxLength(100);
        }
    }
}
