/*
 * Maps DateRangeAnswer to dbo.Rec_DateRangeAnswer and links each answer to its question template.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

using DAL.PMS.Entities;


namespace DAL.PMS.DbConfiguration;
public class DateRangeAnswerConfig : IEntityTypeConfiguration<DateRangeAnswer>
{
    public void Configure(EntityTypeBuilder<DateRangeAnswer> builder)
    {
        // table
        builder.ToTable(name: "Rec_DateRangeAnswer", schema: "dbo");

        // No constraint name is given for this key, so EF's naming convention supplies it.
        builder.HasKey(c => c.DateRangeAnswerCode);



        // Deleting a template makes EF null the code on tracked answers; the constraint itself
        // does not cascade.
        builder.HasOne(d => d.QuestionTemplateNavigation)
            .WithMany(x => x.DateRangeAnswers)
            .HasForeignKey(d => d.QuestionTemplateCode)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_Rec_DateRangeAnswer_Rec_QuestionTemplate");

    }
}
