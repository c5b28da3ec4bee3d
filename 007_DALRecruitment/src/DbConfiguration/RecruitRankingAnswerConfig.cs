/*
 * Maps ranking answer options onto dbo.Rec_RecruitRankingAnswer in the same shape as the
 * multiple-choice options: required descriptions in both languages and one parent recruit job
 * question.
 */
using DAL.Recruitment.Entities;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace DAL.Recruitment.DbConfiguration;

public class RecruitRankingAnswerConfig : IEntityTypeConfiguration<RecruitRankingAnswer>
{
    public void Configure(EntityTypeBuilder<RecruitRankingAnswer> builder)
    {
        builder.ToTable("Rec_RecruitRankingAnswer", "dbo");

        builder.HasKey(e => e.RecruitRankingAnswerCode);
        builder.Property(c => c.AnswerDescription)
               .IsRequired()
               .HasMaxLength(250);
        builder.Property(c => c.AnswerDescription_Arabic)
               .IsRequired()
               .HasMaxLength(250);

        // The question's RecruitRankingAnswers collection is the inverse side, so including it
        // when loading a question brings that question's ranked options.
        builder.HasOne(d => d.RecruitJobQuestionNavigation).WithMany(p => p.RecruitRankingAnswers)
                .HasForeignKey(d => d.RecruitJobQuestionCode)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK_Rec_RecruitRankingAnswer_Rec_RecruitJobQuestion");
    }
}
