/*
 * Maps multiple-choice answers onto dbo.Rec_MultiChoiceAnswer and links each answer to its
 * question template; EF Core runs Configure once while it builds the model.
 */
using DAL.Recruitment.Entities;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace DAL.Recruitment.DbConfiguration
{
    public class MultiChoiceAnswerConfig : IEntityTypeConfiguration<MultiChoiceAnswer>
    {
        public void Configure(EntityTypeBuilder<MultiChoiceAnswer> builder)
        {
            builder.ToTable("Rec_MultiChoiceAnswer", "dbo");

            builder.HasKey(c => c.MultiChoiceAnswerCode);          

            // ClientSetNull gives the named database constraint no cascade, so deleting a template
            // nulls the key only on answers that EF is tracking.
            builder.HasOne(d => d.QuestionTemplateNavigation)
                .WithMany(p => p.MultiChoiceAnswers)
                .HasForeignKey(d => d.QuestionTemplateCode)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK_Rec_MultiChoiceAnswer_Rec_QuestionTemplate");
        }
    }
}
