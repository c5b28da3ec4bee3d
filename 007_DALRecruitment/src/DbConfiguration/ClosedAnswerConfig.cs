/*
 * Maps ClosedAnswer to dbo.Rec_ClosedAnswer, keyed by ClosedAnswerCode. Each answer is tied to its
 * QuestionTemplate, and the template lists its answers in ClosedAnswers.
 */
using DAL.Recruitment.Entities;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using SharedKernel.Global.Entities;
using SharedKernel.Global;
using SharedKernel;

namespace DAL.Recruitment.DbConfiguration;

internal class ClosedAnswerConfig : IEntityTypeConfiguration<ClosedAnswer>
{
    public void Configure(EntityTypeBuilder<ClosedAnswer> builder)
    {

        builder.ToTable("Rec_ClosedAnswer", "dbo");

        builder.HasKey(c => c.ClosedAnswerCode);

        // With ClientSetNull, the database blocks deleting a template that answers still
        // reference.
        builder.HasOne(d => d.QuestionTemplateNavigation)
            .WithMany(p => p.ClosedAnswers)
            .HasForeignKey(d => d.QuestionTemplateCode)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_Rec_ClosedAnswer_Rec_QuestionTemplate");
    }
}
