/*
 * Maps multi-choice answers to a dbo table and links each to a question template. Unlike the
 * closed, date range and NumRangeAnswer mappings, the template lists these answers back through
 * its MultiChoiceAnswers collection.
 */
namespace DAL.AdditionalHR.DbConfiguration;

public class MultiChoiceAnswerConfig : IEntityTypeConfiguration<MultiChoiceAnswer>

{

    public void Configure(EntityTypeBuilder<MultiChoiceAnswer> builder)

    {

        builder.ToTable("Rec_MultiChoiceAnswer", "dbo");

        builder.HasKey(c => c.MultiChoiceAnswerCode);


        builder.HasOne(d => d.QuestionTemplateNavigation).WithMany(p => p.MultiChoiceAnswers)
            .HasForeignKey(d => d.QuestionTemplateCode)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_Rec_MultiChoiceAnswer_Rec_QuestionTemplate");

    }

}
