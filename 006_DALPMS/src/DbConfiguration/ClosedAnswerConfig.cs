/*
 * Maps ClosedAnswer rows to the Rec_ClosedAnswer table and links each answer to the question
 * template it belongs to.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

using DAL.PMS.Entities;

namespace DAL.PMS.DbConfiguration;

public class ClosedAnswerConfig : IEntityTypeConfiguration<ClosedAnswer>
{

    public void Configure(EntityTypeBuilder<ClosedAnswer> entity)
    {
        // Naming the key constraint here makes the model use this name instead of EF's
        // conventional one.
        entity.HasKey(e => e.ClosedAnswerCode)
       .HasName("PK_Rec_ClosedQuestionAnswer");

        entity.ToTable("Rec_ClosedAnswer");

        // ClientSetNull: when a template is deleted, EF clears QuestionTemplateCode on the answers
        // it is tracking, but the database constraint does not cascade.
        entity.HasOne(d => d.QuestionTemplateNavigation)
            .WithMany(x => x.ClosedAnswers)
            .HasForeignKey(d => d.QuestionTemplateCode)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_Rec_ClosedAnswer_Rec_QuestionTemplate");
    }
}
