/*
 * Maps RecruitDateRangeAnswer to dbo.Rec_RecruitDateRangeAnswer, keyed by
 * RecruitDateRangeAnswerCode. Each answer is tied to one recruit job question.
 */
using DAL.Recruitment.Entities;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace DAL.Recruitment.DbConfiguration
{
    /// <summary>
    /// Database table configuration for the RecruitDateRangeAnswer entity.
    /// </summary>
    public class RecruitDateRangeAnswerConfig : IEntityTypeConfiguration<RecruitDateRangeAnswer>
    {
        public void Configure(EntityTypeBuilder<RecruitDateRangeAnswer> builder)
        {
            builder.HasKey(e => e.RecruitDateRangeAnswerCode);

            builder.ToTable("Rec_RecruitDateRangeAnswer", "dbo");

            // These rows fill RecruitJobQuestion.RecruitDateRangeAnswers. With ClientSetNull, EF
            // nulls the key only on tracked answers, and untracked ones make the database reject
            // the question's deletion.
            builder.HasOne(d => d.RecruitJobQuestionNavigation)
                .WithMany(p => p.RecruitDateRangeAnswers)
                .HasForeignKey(d => d.RecruitJobQuestionCode)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK_Rec_RecruitDateRangeAnswer_Rec_RecruitJobQuestion");
        }
    }
}
