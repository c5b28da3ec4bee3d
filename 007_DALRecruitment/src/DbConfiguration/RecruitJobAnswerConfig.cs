/*
 * Maps answer rows to the dbo.Rec_RecruitJobAnswer table, keyed on a single answer code. Each
 * answer is tied to three parents: a recruit job, a question template and a foreigner user. Every
 * parent lists the answers through its own RecruitJobAnswers collection.
 */
using DAL.Recruitment.Entities;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace DAL.Recruitment.DbConfiguration
{
    public class RecruitJobAnswerConfig : IEntityTypeConfiguration<RecruitJobAnswer>
    {
        public void Configure(EntityTypeBuilder<RecruitJobAnswer> builder)
        {
            builder.ToTable("Rec_RecruitJobAnswer", "dbo");

            builder.HasKey(e => e.RecruitJobAnswerCode);


            // All three links use ClientSetNull. Deleting a parent makes EF null the key only on
            // answers it is tracking. The database constraint itself takes no action on delete.
            builder.HasOne(d => d.RecruitJobNavigation)
                .WithMany(p => p.RecruitJobAnswers)
                .HasForeignKey(d => d.RecruitJobCode)

                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK_Rec_RecruitJobAnswer_Rec_RecruitJob");

            builder.HasOne(d => d.QuestionTemplateNavigation)
                .WithMany(p => p.RecruitJobAnswers)
                .HasForeignKey(d => d.QuestionTemplateCode)

                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK_Rec_RecruitJobAnswer_Rec_QuestionTemplate");

            builder.HasOne(d => d.ForeignerUserNavigation)
                .WithMany(p => p.RecruitJobAnswers)
                .HasForeignKey(d => d.ForeignerUserCode)

                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK_Rec_RecruitJobAnswer_ForeignerUser");
        }
    }
}
