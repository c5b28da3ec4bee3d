/*
 * Maps NumRangeAnswer to dbo.Rec_NumRangeAnswer and links each range to its question template.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

using DAL.PMS.Entities;


namespace DAL.PMS.DbConfiguration;
public class NumRangeAnswerConfig : IEntityTypeConfiguration<NumRangeAnswer>
{
    public void Configure(EntityTypeBuilder<NumRangeAnswer> builder)
    {
        // table
        builder.ToTable(name: "Rec_NumRangeAnswer", schema: "dbo");

        // NumRangeAnswerCode is the key; no constraint name is set for it.
        builder.HasKey(c => c.NumRangeAnswerCode);


        // Deleting a template only makes EF clear the foreign key on tracked ranges; the
        // constraint does not cascade.
        builder.HasOne(d => d.QuestionTemplateNavigation)
            .WithMany(p => p.NumRangeAnswers)
            .HasForeignKey(d => d.QuestionTemplateCode)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_Rec_NumRangeAnswer_Rec_QuestionTemplate");
    }
}
