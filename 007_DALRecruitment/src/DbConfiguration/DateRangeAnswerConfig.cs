/*
 * Maps DateRangeAnswer to dbo.Rec_DateRangeAnswer and ties each row to one question template,
 * which in turn lists its date range answers.
 */
using DAL.Recruitment.Entities;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace DAL.Recruitment.DbConfiguration
{
    public class DateRangeAnswerConfig : IEntityTypeConfiguration<DateRangeAnswer>
    {
        public void Configure(EntityTypeBuilder<DateRangeAnswer> builder)
        {

            builder.ToTable("Rec_DateRangeAnswer", "dbo");
            builder.HasKey(c => c.DateRangeAnswerCode );


            // When a template is deleted, ClientSetNull clears the key only on answers that are
            // tracked; the database itself does not cascade.
            builder.HasOne(d => d.QuestionTemplateNavigation)
                .WithMany(p => p.DateRangeAnswers)
                .HasForeignKey(d => d.QuestionTemplateCode)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK_Rec_DateRangeAnswer_Rec_QuestionTemplate");
        }
    }
}
