/*
 * Maps RankingAnswer to dbo.Rec_RankingAnswer and links each ranking option to its question
 * template.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

using DAL.PMS.Entities;


namespace DAL.PMS.DbConfiguration;
public class RankingAnswerConfig : IEntityTypeConfiguration<RankingAnswer>
{
    public void Configure(EntityTypeBuilder<RankingAnswer> builder)
    {
        // table
        builder.ToTable(name: "Rec_RankingAnswer", schema: "dbo");

        // RankingAnswerCode is the key; its constraint name comes from EF's convention.
        builder.HasKey(c => c.RankingAnswerCode);


        // With ClientSetNull, deleting a template makes EF clear QuestionTemplateCode on tracked
        // rankings, and the database does not remove them.
        builder.HasOne(d => d.QuestionTemplateNavigation)
            .WithMany(p => p.RankingAnswers)
            .HasForeignKey(d => d.QuestionTemplateCode)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_Rec_RankingAnswers_Rec_QuestionTemplate");

    }
}
