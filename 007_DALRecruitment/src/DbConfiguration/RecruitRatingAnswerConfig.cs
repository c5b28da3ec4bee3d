/*
 * Maps rating answers onto dbo.Rec_RecruitRatingAnswer, each tied to one recruit job question. The
 * class is internal, so only code in this assembly can construct it.
 */
using DAL.Recruitment.Entities;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace DAL.Recruitment.DbConfiguration;

internal class RecruitRatingAnswerConfig : IEntityTypeConfiguration<RecruitRatingAnswer>
{
    public void Configure(EntityTypeBuilder<RecruitRatingAnswer> builder)
    {
        // Calling HasKey before ToTable changes nothing, because EF builds the model from all of
        // these calls regardless of their order.
        builder.HasKey(e => e.RecruitRatingAnswerCode);

        builder.ToTable("Rec_RecruitRatingAnswer", "dbo");

        builder.Property(c => c.RatingSymbolIcon)
            .IsRequired()
            .HasMaxLength(150);

        builder.HasOne(d => d.RecruitJobQuestionNavigation).WithMany(p => p.RecruitRatingAnswers)
            .HasForeignKey(d => d.RecruitJobQuestionCode)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_Rec_RecruitRatingAnswer_Rec_RecruitJobQuestion");
    }
}
