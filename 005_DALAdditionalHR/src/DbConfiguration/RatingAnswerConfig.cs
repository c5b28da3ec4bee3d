/*
 * Maps rating answers to Rec_RatingAnswer in dbo, keyed by RatingAnswerCode, with a required icon
 * value of up to 150 characters.
 */
using DAL.AdditionalHR.Entities;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace DAL.AdditionalHR.DbConfiguration
{
    public class RatingAnswerConfig : IEntityTypeConfiguration<RatingAnswer>
    {
        public void Configure(EntityTypeBuilder<RatingAnswer> builder)
        {
            builder.ToTable("Rec_RatingAnswer", "dbo");
            builder.HasKey(c => c.RatingAnswerCode);
            builder.Property(c => c.RatingSymbolIcon).IsRequired().HasMaxLength(150);
            // Each answer belongs to one question template; when a template is deleted, EF nulls
            // this key on answers it is tracking rather than deleting them.
            builder.HasOne(d => d.QuestionTemplateNavigation).WithMany(p => p.RatingAnswers)
                   .HasForeignKey(d => d.QuestionTemplateCode).OnDelete(DeleteBehavior.ClientSetNull)
                   .HasConstraintName("FK_Rec_RatingAnswers_Rec_QuestionTemplate");
        }
    }
}
