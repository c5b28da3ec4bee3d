/*
 * Maps rating answers to the Rec_RatingAnswer table in the dbo schema and links each answer to its
 * question template through a named foreign key constraint.
 */
using DAL.PMS.Entities;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace DAL.PMS.DbConfiguration
{
    public class RatingAnswerConfig : IEntityTypeConfiguration<RatingAnswer>
    {
        public void Configure(EntityTypeBuilder<RatingAnswer> builder)
        {
            builder.ToTable("Rec_RatingAnswer", "dbo");
            builder.HasKey(c => new { c.RatingAnswerCode });
            builder.Property(c => c.RatingSymbolIcon).IsRequired().HasMaxLength(150);


            // ClientSetNull sets QuestionTemplateCode to null only on answers EF is tracking when
            // their template is deleted, and the database constraint gets no cascade or set-null
            // action.
            builder.HasOne(d => d.QuestionTemplateNavigation)
                .WithMany(p => p.RatingAnswers)
                .HasForeignKey(d => d.QuestionTemplateCode)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK_Rec_RatingAnswers_Rec_QuestionTemplate");
        }
    }
}
