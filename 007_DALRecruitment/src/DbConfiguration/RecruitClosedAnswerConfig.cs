/*
 * Maps RecruitClosedAnswer to dbo.Rec_RecruitClosedAnswer, keyed by RecruitClosedAnswerCode. Each
 * answer belongs to one recruit job question.
 */
using DAL.Recruitment.Entities;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace DAL.Recruitment.DbConfiguration
{
    /// <summary>
    /// Database table configuration for the RecruitClosedAnswer entity.
    /// </summary>
    class RecruitClosedAnswerConfig : IEntityTypeConfiguration<RecruitClosedAnswer>
    {
        public void Configure(EntityTypeBuilder<RecruitClosedAnswer> builder)
        {
            builder.HasKey(e => e.RecruitClosedAnswerCode);
            builder.ToTable("Rec_RecruitClosedAnswer", "dbo");


            // These rows fill RecruitJobQuestion.RecruitClosedAnswers. The constraint does not
            // cascade, so the database refuses to delete a question with stored answers unless EF
            // has them tracked and nulls their key.
            builder.HasOne(d => d.RecruitJobQuestionNavigation)
                .WithMany(p => p.RecruitClosedAnswers)
                .HasForeignKey(d => d.RecruitJobQuestionCode)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK_Rec_RecruitClosedAnswer_Rec_RecruitJobQuestion");
        }
    }
}
