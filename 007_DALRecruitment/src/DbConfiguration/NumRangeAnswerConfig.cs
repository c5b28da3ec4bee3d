/*
 * Maps numeric-range answers onto dbo.Rec_NumRangeAnswer; each answer belongs to one question
 * template through QuestionTemplateCode.
 */
using DAL.Recruitment.Entities;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace DAL.Recruitment.DbConfiguration
{
    public class NumRangeAnswerConfig : IEntityTypeConfiguration<NumRangeAnswer>
    {
        public void Configure(EntityTypeBuilder<NumRangeAnswer> builder)
        {
            builder.ToTable("Rec_NumRangeAnswer", "dbo");

            builder.HasKey(c => c.NumRangeAnswerCode);


            // This mirrors the multiple-choice answer mapping: the template's NumRangeAnswers
            // collection is the other side, and ClientSetNull leaves the named constraint with no
            // database cascade.
            builder.HasOne(d => d.QuestionTemplateNavigation)
                .WithMany(p => p.NumRangeAnswers)
                .HasForeignKey(d => d.QuestionTemplateCode)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK_Rec_NumRangeAnswer_Rec_QuestionTemplate");
        }
    }
}
