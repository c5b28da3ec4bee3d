/*
 * Maps MultiChoiceAnswer to dbo.Rec_MultiChoiceAnswer and links each choice to its question
 * template.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

using DAL.PMS.Entities;


namespace DAL.PMS.DbConfiguration;
public class MultiChoiceAnswerConfig : IEntityTypeConfiguration<MultiChoiceAnswer>
{
    public void Configure(EntityTypeBuilder<MultiChoiceAnswer> builder)
    {
        // table
        builder.ToTable(name: "Rec_MultiChoiceAnswer", schema: "dbo");

        // MultiChoiceAnswerCode is the key; its constraint name follows EF's convention.
        builder.HasKey(c => c.MultiChoiceAnswerCode);


        // ClientSetNull: removing a template makes EF clear QuestionTemplateCode on tracked
        // choices, and the database does not delete them.
        builder.HasOne(d => d.QuestionTemplateNavigation)
            .WithMany(p => p.MultiChoiceAnswers)
            .HasForeignKey(d => d.QuestionTemplateCode)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_Rec_MultiChoiceAnswer_Rec_QuestionTemplate");

    }
}
