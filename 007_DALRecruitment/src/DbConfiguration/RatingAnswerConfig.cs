/*
 * Maps RatingAnswer to dbo.Rec_RatingAnswer, keyed by RatingAnswerCode. It requires a symbol icon
 * value and links each row to one question template.
 */
using DAL.Recruitment.Entities;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using System.Security.Cryptography;

namespace DAL.Recruitment.DbConfiguration
{
    /// <summary>
    /// Database table configuration for the RatingAnswer entity.
    /// </summary>
    public class RatingAnswerConfig : IEntityTypeConfiguration<Entities.RatingAnswer>
    {
        public void Configure(EntityTypeBuilder<Entities.RatingAnswer> builder)
        {
            builder.ToTable("Rec_RatingAnswer", "dbo");

            builder.HasKey(c => c.RatingAnswerCode);
            

            // The icon is mandatory and limited to 150 characters, so a null or longer value fails
            // when saved.
            builder.Property(c => c.RatingSymbolIcon).
                       IsRequired().
                       HasMaxLength(150);

            // These rows fill QuestionTemplate.RatingAnswers. With ClientSetNull only tracked
            // answers get their QuestionTemplateCode nulled, and the database itself blocks
            // deleting a referenced template.
            builder.HasOne(d => d.QuestionTemplateNavigation)
              .WithMany(p => p.RatingAnswers)
              .HasForeignKey(d => d.QuestionTemplateCode)
              .OnDelete(DeleteBehavior.ClientSetNull)
              .HasConstraintName("FK_Rec_RatingAnswers_Rec_QuestionTemplate");
        }
    }
}
