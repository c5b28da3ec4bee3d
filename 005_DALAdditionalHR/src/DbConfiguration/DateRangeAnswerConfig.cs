/*
 * Maps date range answers to a dbo table and links each to a question template; WithMany() with no
 * argument leaves the template without a collection of these answers.
 */
namespace DAL.AdditionalHR.DbConfiguration;

public class DateRangeAnswerConfig : IEntityTypeConfiguration<DateRangeAnswer>

{
    public void Configure(EntityTypeBuilder<DateRangeAnswer> builder)

    {
        builder.ToTable("Rec_DateRangeAnswer", "dbo");

        builder.HasKey(c => c.DateRangeAnswerCode);


        builder.HasOne(d => d.QuestionTemplateNavigation).WithMany().HasForeignKey(d => d.QuestionTemplateCode).OnDelete(DeleteBehavior.ClientSetNull).HasConstraintName("FK_Rec_DateRangeAnswer_Rec_QuestionTemplate");
    }
}
