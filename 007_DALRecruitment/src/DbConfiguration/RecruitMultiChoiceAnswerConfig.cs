/*
 * Maps multiple-choice answer options onto dbo.Rec_RecruitMultiChoiceAnswer, each row belonging to
 * one recruit job question through RecruitJobQuestionCode.
 */
using DAL.Recruitment.Entities;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace DAL.Recruitment.DbConfiguration;

public class RecruitMultiChoiceAnswerConfig : IEntityTypeConfiguration<RecruitMultiChoiceAnswer>
{
    public void Configure(EntityTypeBuilder<RecruitMultiChoiceAnswer> builder)
    {
        builder.ToTable("Rec_RecruitMultiChoiceAnswer", "dbo");

        builder.HasKey(e => e.RecruitMultiChoiceAnswerCode);

        // The English and Arabic descriptions are both NOT NULL and capped at 250 characters, so
        // the database rejects an option with either text missing or longer than 250.
        builder.Property(c => c.AnswerDescription)
               .IsRequired()
               .HasMaxLength(250);
        builder.Property(c => c.AnswerDescription_Arabic)
               .IsRequired()
               .HasMaxLength(250);

        builder.HasOne(d => d.RecruitJobQuestionNavigation).WithMany(p => p.RecruitMultiChoiceAnswers)
                .HasForeignKey(d => d.RecruitJobQuestionCode)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK_Rec_RecruitMultiChoiceAnswer_Rec_RecruitJobQuestion");
    }
}
