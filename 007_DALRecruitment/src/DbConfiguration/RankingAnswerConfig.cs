/*
 * Maps RankingAnswer to dbo.Rec_RankingAnswer, keyed by RankingAnswerCode. Each row hangs off one
 * question template through QuestionTemplateCode.
 */
using DAL.Recruitment.Entities;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using System.Security.Cryptography;

namespace DAL.Recruitment.DbConfiguration
{
    /// <summary>
    /// Database table configuration for the RankingAnswer entity.
    /// </summary>
    public class RankingAnswerConfig : IEntityTypeConfiguration<Entities.RankingAnswer>
    {
        public void Configure(EntityTypeBuilder<Entities.RankingAnswer> builder)
        {
            builder.ToTable("Rec_RankingAnswer", "dbo");

            builder.HasKey(c => c.RankingAnswerCode);



            // These rows fill QuestionTemplate.RankingAnswers. Because the constraint does not
            // cascade, deleting a template fails while ranking answers still reference it, unless
            // EF tracks them and nulls their key.
            builder.HasOne(d => d.QuestionTemplateNavigation)
              .WithMany(p => p.RankingAnswers)
              .HasForeignKey(d => d.QuestionTemplateCode)
              .OnDelete(DeleteBehavior.ClientSetNull)
              .HasConstraintName("FK_Rec_RankingAnswers_Rec_QuestionTemplate");
        }
    }
}
